/*
 * Reads and writes vendor data, along with some customer, account and pricing data, through the
 * shared database context in _dBContext. Most methods set the context's ProcedureName, call
 * CreateParameters, add named values, run the command from GetExecuteSqlCommand and often call
 * Save, usually inside a TransactionScope. The rest query repository tables with LINQ.
 * SaveAddEditVendorDetails is the main write path: it rejects duplicate invoice numbers, then
 * sends the vendor row and table-valued lists built by the private iterator methods to
 * VendorsSave. It then posts GL transfers for changed control accounts, refreshes account flags
 * and rewrites bank rows, all in one transaction.
 */
using Palladium.Common;
using Palladium.Common.Helpers;
using NorreLio.Obberen.Common.Settings;
using Palladium.Common.Shared;
using Palladium.BusinessService.HelperService;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.Entities.CommonEntity;
using Palladium.Entities.PointOfSale;
using Palladium.Model;
using Palladium.Model.DBContext;
using Microsoft.SqlServer.Server;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService
{
    /// <summary>
    /// Vendor management service.
    /// </summary>
    public class VendorService : BaseService
    {

        /// <summary>
        /// The connection string.
        /// </summary>
        private string _connectionString = string.Empty;
        /// <summary>
        /// Passes false to BaseService and stores no connection string. _dBContext is therefore
        /// left as the base class set it, and SaveAddEditVendorDetails later builds
        /// AuthorizeTracking with its parameterless constructor.
        /// </summary>
        public VendorService()
            : base(false)
        { }
        /// Initializes a new instance of the <see cref="VendorService"/> class. 
        public VendorService(string connectionString)
            : base(false)
        {
            // The string is kept on the instance because SaveAddEditVendorDetails reads it again
            // to choose which AuthorizeTracking constructor to call.
            _connectionString = connectionString;
            // A null or empty string skips creating a context. The instance then keeps the
            // inherited _dBContext, just as the parameterless constructor does.
            if (!string.IsNullOrEmpty(_connectionString))
            {
                // Replaces the inherited context with one bound to the given connection string.
                // Every procedure call and repository query in this class goes through this one
                // object, so its ProcedureName and parameter list are shared by all methods of the
                // instance.
                this._dBContext = new Palladium.Model.DBContext.DbContext(_connectionString);
            }
        }

        /// <summary>
        /// Gets the Customer Details List.
        /// </summary>
        /// <param name="getCustomerPickerFormDataSetEntity">get customer picker form data set entity</param>
        /// <returns>return the customer entity list</returns>
        public IEnumerable<CustomerPickEntity> GetCustomerList(GetCustomerPickerFormDataSetEntity getCustomerPickerFormDataSetEntity)
        {
            // The catch below only rethrows. When it runs, the using block has already disposed
            // the scope without Complete, so anything written inside it is rolled back before the
            // caller sees the exception.
            try
            {
                // The scope covers both the read and the Save call. ToList below runs the
                // procedure while the scope is still open, so the rows are fully read before
                // Complete and Dispose.
                using (TransactionScope ts = new TransactionScope())
                {
                    // Every procedure call in this class follows the same order: name the
                    // procedure, call CreateParameters, add the values, then read
                    // GetExecuteSqlCommand and Parameters. Because these live on the shared
                    // context, two calls on one instance must not interleave, or one call's values
                    // would mix into the other's command.
                    this._dBContext.ProcedureName = "GetCustomersData";
                    this._dBContext.CreateParameters();
                    // Boxing a nullable with no value gives null, so the ?? swaps in DBNull.Value
                    // and the procedure receives SQL NULL. For example, IsActive null sends NULL,
                    // while IsActive false sends 0.
                    this._dBContext.AddParameters("IsActive", (object)getCustomerPickerFormDataSetEntity.IsActive ?? DBNull.Value);
                    this._dBContext.AddParameters("IsInvoice", (object)getCustomerPickerFormDataSetEntity.IsInvoice ?? DBNull.Value);
                    // Strings follow the same rule. A null HomeCurrencyCode reaches the procedure
                    // as NULL, while an empty string is passed through unchanged as an empty
                    // string.
                    this._dBContext.AddParameters("HomeCurrencyCode", getCustomerPickerFormDataSetEntity.HomeCurrencyCode ?? (object)DBNull.Value);
                    this._dBContext.AddParameters("SQCurrency", getCustomerPickerFormDataSetEntity.SQCurrency ?? (object)DBNull.Value);
                    this._dBContext.AddParameters("Option", (object)getCustomerPickerFormDataSetEntity.Option ?? DBNull.Value);
                    this._dBContext.AddParameters("SQUserName", getCustomerPickerFormDataSetEntity.SQUserName ?? (object)DBNull.Value);
                    this._dBContext.AddParameters("Consolidated", (object)getCustomerPickerFormDataSetEntity.Consolidated ?? DBNull.Value);

                    // ExecWithStoreProcedure maps each result row onto CustomerPickEntity by the
                    // row's columns. ToList forces the read to happen here, inside the
                    // transaction, instead of when the caller enumerates.
                    var result = this._dBContext.ExecWithStoreProcedure<CustomerPickEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).ToList();

                    // Save runs inside the scope, so whatever it writes is committed or rolled
                    // back together with the rest of the scope.
                    this._dBContext.Save();
                    // Without Complete, disposing the scope at the end of the using block would
                    // roll back, which would also undo anything Save wrote.
                    ts.Complete();
                    return result;

                }
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
        /// <summary>
        /// Returns the rows from GetVendorsGridData for a vendor list. The filter values come from
        /// the data set entity, and the free-text search comes from SearchText.
        /// </summary>
        public IEnumerable<VendorEntity> GetVendorsGridData(Palladium.Entities.CommonEntity.GetVendorDataSetEntity getVendorDataSetEntity, string SearchText)
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    this._dBContext.ProcedureName = "GetVendorsGridData";
                    this._dBContext.CreateParameters();
                    // InActive and BPToolsMode use the same boxing rule as above, so a nullable
                    // with no value is sent as NULL instead of a default.
                    this._dBContext.AddParameters("InActive", (object)getVendorDataSetEntity.InActive ?? DBNull.Value);
                    this._dBContext.AddParameters("BPToolsMode", (object)getVendorDataSetEntity.BPToolsMode ?? DBNull.Value);
                    this._dBContext.AddParameters("UserName", getVendorDataSetEntity.UserName ?? (object)DBNull.Value);
                    // A null SearchText reaches the procedure as NULL, while an empty string is
                    // sent as an empty string. The two are therefore different inputs to the
                    // procedure.
                    this._dBContext.AddParameters("Search", SearchText ?? (object)DBNull.Value);
                    // Execute the stored procedure
                    var result = this._dBContext.ExecWithStoreProcedure<VendorEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).ToList();

                    // Save and Complete follow the read in the same pattern as GetCustomerList, so
                    // this read-only call still ends with a committed scope.
                    this._dBContext.Save();
                    ts.Complete();
                    return result;

                }
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
        /// <summary>
        /// Loads the bank rows stored for one vendor. The vendor name is the only input, and a null
        /// name is sent as NULL.
        /// </summary>
        public IEnumerable<VendorBankDetailEntity> GetVendorsBankDeatilsData(string VendorName)
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    this._dBContext.ProcedureName = "GetVendorsBankDeatilsData";
                    this._dBContext.CreateParameters();
                    this._dBContext.AddParameters("VendorName", VendorName ?? (object)DBNull.Value);
                    // ToList materializes the VendorBankDetailEntity rows inside the scope, so the
                    // returned list no longer depends on the connection or the transaction.
                    var result = this._dBContext.ExecWithStoreProcedure<VendorBankDetailEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).ToList();
                    this._dBContext.Save();
                    ts.Complete();
                    return result;

                }
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }

        /// <summary>
        /// Looks up vendor rows by name. The name comes from the entity's CustNameInDB property and
        /// is passed as the VendNameInDB procedure parameter.
        /// </summary>
        public IEnumerable<VendorEntity> FetchVendorDetails(Palladium.Entities.CommonEntity.GetVendorDataSetEntity getCustomerDataSetEntity)
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    //Database procedure
                    this._dBContext.ProcedureName = "FetchVendorDetails";
                    this._dBContext.CreateParameters();
                    // Only CustNameInDB is read from the entity. None of its other properties
                    // affect the result.
                    this._dBContext.AddParameters("VendNameInDB", getCustomerDataSetEntity.CustNameInDB ?? (object)DBNull.Value);
                    var result = this._dBContext.ExecWithStoreProcedure<VendorEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).ToList();

                    this._dBContext.Save();
                    ts.Complete();
                    return (result);

                }
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }

        /// <summary>
        /// Runs DeleteVendors without its own TransactionScope, so the procedure and Save take part
        /// in whatever ambient transaction the caller has, or none. The method returns "Done" only
        /// when neither of them throws.
        /// </summary>
        public string DeleteVendor(string vendorName)
        {
            try
            {
                this._dBContext.ProcedureName = "DeleteVendors";
                this._dBContext.CreateParameters();
                // vendorName is added as it is. Unlike the getters, a null is not mapped to DBNull
                // here.
                this._dBContext.AddParameters("VendName", vendorName);
                this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                this._dBContext.Save();
                return "Done";
            }

            catch (Exception ex)
            {
                throw ex;

            }
        }
        /// <summary>
        /// Deletes center allocation rows for one journal id from one of two tables.
        /// isCurrentYearAdjust true selects tblCenterEnt, and false selects tblCenterEntLY.
        /// </summary>
        public string RemoveCenterAllocation(long journalId, bool isCurrentYearAdjust)
        {

            try
            {
                // Only one table is touched per call. To clear a journal id from both years, a
                // caller needs two calls with opposite flags.
                if (isCurrentYearAdjust)
                {
                    // Deletes every tblCenterEnt row whose lngJourID equals journalId. Unlike the
                    // procedure-based deletes above, this method makes no Save call.
                    this._dBContext.Repository<tblCenterEnt>().Delete(c => c.lngJourID == journalId);
                }
                else
                {
                    this._dBContext.Repository<tblCenterEntLY>().Delete(c => c.lngJourID == journalId);
                }

                return "Done";
            }

            catch (Exception ex)
            {
                throw ex;

            }
        }

        /// <summary>
        /// Only VendorName is read from the VendorEntity argument. It is passed as CustName to
        /// GetLinkedCustomers, and the linked rows come back mapped onto VendorEntity.
        /// </summary>
        public IEnumerable<VendorEntity> GetCustomers(VendorEntity customerEntity)
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {

                    // The procedure is named for linked customers, but the rows are still mapped
                    // onto VendorEntity by ExecWithStoreProcedure<VendorEntity> below.
                    this._dBContext.ProcedureName = "GetLinkedCustomers";
                    this._dBContext.CreateParameters();
                    this._dBContext.AddParameters("CustName", customerEntity.VendorName ?? (object)DBNull.Value);
                    var result = this._dBContext.ExecWithStoreProcedure<VendorEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).ToList();

                    this._dBContext.Save();
                    ts.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the linked rows for a customer picker, filtered by customer number and a list of
        /// child names taken from the entity.
        /// </summary>
        public IEnumerable<VendorEntity> GetLinkedCustomersForPicker(GetCustomerDataSetEntity getCustomerDataSetEntity)
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {

                    this._dBContext.ProcedureName = "GetLinkedCustomersForPicker";
                    this._dBContext.CreateParameters();
                    // Unlike most getters in this class, nulls become empty strings rather than
                    // DBNull. The procedure therefore gets an empty string for a missing customer
                    // number or child list.
                    this._dBContext.AddParameters("CustomerNumber", getCustomerDataSetEntity.CustomerNumber ?? string.Empty);
                    this._dBContext.AddParameters("Childrens", getCustomerDataSetEntity.Childrens ?? string.Empty);
                    var result = this._dBContext.ExecWithStoreProcedure<VendorEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).ToList();

                    this._dBContext.Save();
                    ts.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads the bitEnableEnviron flag of the first delivery method whose code equals
        /// delMethodCode. When no method matches, FirstOrDefault returns the default bool, so the
        /// result is false.
        /// </summary>
        public bool GetEnvironmentIntegration(string delMethodCode)
        {
            try
            {
                // The query runs immediately because FirstOrDefault ends it, so any database error
                // surfaces inside this try block.
                return this._dBContext.Repository<tblDeliveryMethod>().Table().Where(x => x.strDelMethodCode == delMethodCode).Select(x => x.bitEnableEnviron).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
      
        /// <summary>
        /// Finds the alphabetically first customer name of exactly length characters whose
        /// lowercased form starts with StartWith, or ends with it when isStartWith is false. It
        /// returns null when nothing matches. For example, isStartWith true, StartWith "ab" and
        /// length 4 match "ABcd" but not "abc" or "abcde".
        /// </summary>
        public string GetCustomerName(bool isStartWith, string StartWith, int length)
        {
            try
            {
                // isStartWith selects the prefix query. Otherwise the suffix query below runs with
                // the same length filter and the same ordering.
                if (isStartWith)
                {
                    return this._dBContext.Repository<tblCustomer>().Table().Where(x => x.strCustName.ToLower().StartsWith(StartWith) && x.strCustName.Length == length).OrderBy(x => x.strCustName).Select(x => x.strCustName).FirstOrDefault();
                }

                // Same query as the prefix case, but with EndsWith. OrderBy makes FirstOrDefault
                // return the alphabetically lowest match.
                return this._dBContext.Repository<tblCustomer>().Table().Where(x => x.strCustName.ToLower().EndsWith(StartWith) && x.strCustName.Length == length).OrderBy(x => x.strCustName).Select(x => x.strCustName).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads e-commerce settings for a vendor. customerName is passed as vendName with no null
        /// mapping, and no Save is called because nothing is written.
        /// </summary>
        public IEnumerable<VendEComEntity> GetEComSettings(string customerName)
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    //Database procedure
                    this._dBContext.ProcedureName = "GetVendorECommDetails";
                    this._dBContext.CreateParameters();
                    this._dBContext.AddParameters("vendName", customerName);
                    // Unlike the other getters, the result is returned as the procedure call
                    // produced it, without a ToList call.
                    var result = this._dBContext.ExecWithStoreProcedure<VendEComEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                    ts.Complete();
                    return result;

                }
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }

        /// <summary>
        /// Writes one contact through InsertUpdateVendorContacts. ID and IsEdit are passed with the
        /// contact fields, then the method saves and completes the scope.
        /// </summary>
        public string InsertUpdateVendorContacts(VendorContactsEntity VendorContactsEntity)
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                { 
                    //Database procedure
                    this._dBContext.ProcedureName = "InsertUpdateVendorContacts";
                    this._dBContext.CreateParameters();
                    // ID and IsEdit are the only values that can reach the procedure as NULL.
                    // Every text field below is replaced with an empty string when null.
                    this._dBContext.AddParameters("ID", (object)VendorContactsEntity.ID ?? DBNull.Value);
                    // A null name is sent as an empty string, so the procedure receives an empty
                    // value for missing contact details rather than NULL.
                    this._dBContext.AddParameters("Name", VendorContactsEntity.Name ?? "");
                    this._dBContext.AddParameters("VendorName", VendorContactsEntity.VendorName ?? "");
                    this._dBContext.AddParameters("JobTitle", (object)VendorContactsEntity.JobTitle ?? "");
                    this._dBContext.AddParameters("Email", VendorContactsEntity.Email ?? "");
                    this._dBContext.AddParameters("Telephone", VendorContactsEntity.Telephone ?? "");
                    this._dBContext.AddParameters("Fax", VendorContactsEntity.Fax ?? "");
                    this._dBContext.AddParameters("CellPhone", VendorContactsEntity.CellPhone ?? "");
                    this._dBContext.AddParameters("Street1", VendorContactsEntity.Street1 ?? "");
                    this._dBContext.AddParameters("Street2", VendorContactsEntity.Street2 ?? "");
                    this._dBContext.AddParameters("City", VendorContactsEntity.City ?? "");
                    this._dBContext.AddParameters("Province", VendorContactsEntity.Province ?? "");
                    this._dBContext.AddParameters("Postal", VendorContactsEntity.Postal ?? "");
                    this._dBContext.AddParameters("Notes", VendorContactsEntity.Notes ?? "");
                    this._dBContext.AddParameters("Facebook", VendorContactsEntity.Facebook ?? "");
                    this._dBContext.AddParameters("LinkedIn", VendorContactsEntity.LinkedIn ?? "");
                    this._dBContext.AddParameters("Skype", VendorContactsEntity.Skype ?? "");
                    // A null picture is sent as a zero-length byte array, not NULL. A stored empty
                    // picture and a missing one therefore look the same to the procedure.
                    this._dBContext.AddParameters("Picture", (VendorContactsEntity.Picture == null ? new byte[0] : VendorContactsEntity.Picture));
                    this._dBContext.AddParameters("IsEdit", (object)VendorContactsEntity.IsEdit ?? DBNull.Value);
                    this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                    this._dBContext.Save();
                    ts.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Projects every tblVendorF row into CustomSalesPersonFEntity, then keeps the rows whose
        /// VendName equals CustomerName. Nothing runs until the result is enumerated, so both the
        /// read and any error happen in the caller, after this try block has returned.
        /// </summary>
        public IEnumerable<CustomSalesPersonFEntity> GetCustomerFilesList(string CustomerName)
        {
            try
            {
                // The filter is applied to the projected VendName, which is copied from
                // strVendName, so the match is on the stored vendor name.
                return this._dBContext.Repository<tblVendorF>().Table().Select(file => new CustomSalesPersonFEntity { VendName = file.strVendName, FileName = file.strFileName, Modified = file.dteModified, Type = file.strType, Size = file.intSize, UserName = file.strUserName, Enc = file.bitEnc, ImageFile = file.imgFile }).Where(x => x.VendName == CustomerName);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Returns the rows of GetSingleVendor for one name. No transaction or Save is involved,
        /// and ToList reads the rows before returning.
        /// </summary>
        public IEnumerable<VendorEntity> GetSingleVendor(string VendorName)
        {
            try
            {
                this._dBContext.ProcedureName = "GetSingleVendor";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("VendorName", VendorName);
                return this._dBContext.ExecWithStoreProcedure<VendorEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray())
                    .ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Maps tblVendor columns onto VendorEntity and, when a name is given, filters to that
        /// vendor. The result is deferred, so the query runs when the caller enumerates it.
        /// </summary>
        public IEnumerable<VendorEntity> GetVendorEnquiries(string VendorName = "")
        {
            try
            {
                // The projection renames columns, for example strVendCategory to Category, intDept
                // to Department and bitInactive to IsInactive. Code that changes either side must
                // keep this mapping in step.
                var vendor = this._dBContext.Repository<tblVendor>().Table().Select(customer => new VendorEntity
                {
                    VendorName = customer.strVendName,
                    Street1 = customer.strStreet1,
                    Street2 = customer.strStreet2,
                    City = customer.strCity,
                    Province = customer.strProvince,
                    Postal = customer.strPostal,
                    Phone = customer.strPhone,
                    CellPhone = customer.strCellPhone,
                    Fax = customer.strFax,
                    Email = customer.strEmail,
                    VAT = customer.strVAT,
                    CK = customer.strCK,
                    DocPassword = customer.strDocPassword,
                    DelMethod = customer.intDelMethod,
                    VendTPIN = customer.strVendTPIN,
                    Contact = customer.strContact,
                    Field1 = customer.strField1,
                    Field2 = customer.strField2,
                    Field3 = customer.strField3,
                    Field4 = customer.strField4,
                    Field5 = customer.strField5,
                    Field6 = customer.strField6,
                    TaxCode = customer.strTaxCode,
                    dteSince = customer.dteSince,
                    Notes = customer.strNotes,
                    VendDesc = customer.strVendDesc,
                    Country = customer.strCountry,
                    Term = customer.strTerm,
                    Department = customer.intDept,
                    Currency = customer.strCurrency,
                    Field7 = customer.strField7,
                    Field8 = customer.strField8,
                    Field9 = customer.strField9,
                    Field10 = customer.strField10,
                    Field11 = customer.strField11,
                    Field12 = customer.strField12,
                    Category = customer.strVendCategory,
                    CountryCode = customer.strCountryCode,
                    TenderType = customer.strTenderType,
                    WithholdTax = customer.bitWithholdTax,
                    WithholdTaxCode = customer.strWithholdTaxCode,
                    TradeDiscPerc = customer.decTradeDiscPerc,
                    IsInvWorkflowNew = customer.bitInvWorkflowNew,
                    IsInvWorkflowGRV = customer.bitInvWorkflowGRV,
                    IsInvWorkflowPO = customer.bitInvWorkflowPO,
                    Website = customer.strWebsite,
                    IsInactive = customer.bitInactive,
                    LastUpdated = customer.dteLastUpdated,
                    BuyerName = customer.strBuyerName
                });
                // A null, empty or whitespace-only name returns every vendor. Otherwise only rows
                // whose VendorName equals the argument exactly are kept.
                if (!string.IsNullOrWhiteSpace(VendorName))
                {
                    return vendor.Where(x => x.VendorName == VendorName);
                }
                return vendor;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns strTaxName for every tblVendorEx row with that vendor name. ToList reads them
        /// now, and an unknown name gives an empty list rather than null.
        /// </summary>
        public IEnumerable<string> GetTaxName(string customerName)
        {
            try
            {
                return this._dBContext.Repository<tblVendorEx>().Table().Where(t => t.strVendName == customerName)
                    .Select(t => t.strTaxName).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads the withholding-tax names through GetTaxNameWT. Nothing is written, so Complete
        /// follows the read with no Save call.
        /// </summary>
        public IEnumerable<string> GetTaxNameWT(string customerName)
        {
            try
            {
                using (TransactionScope ts = new TransactionScope()) 
                { 
                    this._dBContext.ProcedureName = "GetTaxNameWT";
                    this._dBContext.CreateParameters();
                    // A null name is sent as NULL, which is the reverse of the empty-string
                    // mapping used by the bank-detail writers.
                    this._dBContext.AddParameters("SQVendName", customerName ?? (object)DBNull.Value);
                    var result = this._dBContext.ExecWithStoreProcedure<string>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).ToList();
                    ts.Complete();
                    return result;

                }
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }

        /// <summary>
        /// Inserts one bank row for VendorName. When called from SaveAddEditVendorDetails, its
        /// TransactionScope joins the outer ambient transaction, so its own Complete commits
        /// nothing until the outer scope completes.
        /// </summary>
        public string SaveVendorBankDetails(VendorBankDetailEntity vendorBankDetailEntity, string VendorName)
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                { 

                    //Database procedure
                    this._dBContext.ProcedureName = "InsertVendorBankDetail";
                    this._dBContext.CreateParameters();
                    // Nulls become empty strings, so the procedure never receives NULL for any of
                    // these five values.
                    this._dBContext.AddParameters("VendorName", VendorName ?? "");
                    this._dBContext.AddParameters("BankName", vendorBankDetailEntity.BankName ?? "");
                    this._dBContext.AddParameters("BankCode", vendorBankDetailEntity.BankCode ?? "");
                    this._dBContext.AddParameters("BankDesc", vendorBankDetailEntity.BankDesc ?? "");
                    this._dBContext.AddParameters("BankNumber", vendorBankDetailEntity.BankNumber ?? "");
                                       

                    // The procedure is run through ExecuteWithStoreProcedure, which returns no
                    // rows, and Save follows it as with the other writers.
                    this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());

                    this._dBContext.Save();

                    ts.Complete();

                    return ("Done");
                }
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }

        /// <summary>
        /// Runs DeleteVendorBankDetails for the vendor. SaveAddEditVendorDetails calls this first
        /// and then re-inserts each bank row, which is how edited or removed bank entries are
        /// replaced.
        /// </summary>
        public string DeleteBankDetails(string VendorName)
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    //Database procedure
                    this._dBContext.ProcedureName = "DeleteVendorBankDetails";
                    this._dBContext.CreateParameters();
                    // A null name is sent as an empty string, not NULL.
                    this._dBContext.AddParameters("VendorName", VendorName ?? "");
                    this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                    this._dBContext.Save();
                    ts.Complete();
                    return ("Done");
                }
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }

        /// <summary>
        /// Saves a vendor and its related lists in one call. It first refuses duplicate invoice
        /// numbers, then, inside one TransactionScope, it runs VendorsSave, optionally posts GL
        /// transfers for changed control accounts, updates account flags, and replaces the vendor's
        /// bank rows. It returns "Done" only after the scope completes.
        /// </summary>
        public string SaveAddEditVendorDetails(VendorDetailEntity vendorDetailEntity)
        {
            try
            {
                // Rule : Prevent adding duplicate entries
                //========================================//
                var invoiceDocNumbers = new HashSet<string>(vendorDetailEntity.VendorInvoiceCopy.Select(x => x.InvoiceDocNumber));
                // Keeps the OldVendorInvoiceCopy entries whose InvoiceDocNumber also appears in
                // VendorInvoiceCopy. For example, new numbers {A1, A2} and old numbers {A2, B7}
                // give one clash, A2, so the save is refused. The HashSet makes each lookup
                // constant time and ignores repeats within the new list.
                var newItems = vendorDetailEntity.OldVendorInvoiceCopy.Where(r => invoiceDocNumbers.Contains(r.InvoiceDocNumber)).ToList();
                // The check runs before the TransactionScope opens, so a refusal writes nothing.
                // Both lists must be non-null, because Select and Where throw
                // ArgumentNullException on a null source.
                if (newItems.Count > 0)
                {
                    // The thrown exception passes through the outer catch, which rethrows it to
                    // the caller.
                    throw new Exception("Added item already exist in database.");
                }
                //========================================//

                using (TransactionScope ts = new TransactionScope())
                {
                    // These empty instances are passed to CommonGeneric.CreateSqlTableTypePara
                    // together with each list below. They are used only there, and
                    // customerExCustomEntity serves both tax lists.
                    var customerExCustomEntity = new CustomerExCustomEntity();
                    var customerItemsData = new InvVendorEntity();
                    var custEComService = new VendEComEntity();
                    var customSalesPersonFEntity = new CustomSalesPersonFEntity();

                    // Table-valued parameter for invoice documents. A null or empty list is sent
                    // as null, because ADO.NET rejects a structured parameter whose record
                    // sequence has no rows, and a null value gives the procedure an empty table
                    // instead.
                    var tblInvoiceDocSqlParameter = new SqlParameter
                    {
                        ParameterName = "@tblInvoiceDoc",
                        SqlDbType = SqlDbType.Structured,
                        Value = vendorDetailEntity.InvoiceDocList != null && vendorDetailEntity.InvoiceDocList.Count() > 0 ? CreateSqlDataRecordsForInvoiceDocList(vendorDetailEntity.InvoiceDocList) : null,
                        TypeName = "InvoiceDocType"
                    };

                    // Same null-for-empty rule. The rows come from
                    // CreateSqlDataRecordsForCustomerTransactionsList, whose column order and
                    // types must match VendorTransactionTableType.
                    var tblVendTransSqlParameter = new SqlParameter
                    {
                        ParameterName = "@tblVendTrans",
                        SqlDbType = SqlDbType.Structured,
                        Value = vendorDetailEntity.CustomerTransactionsList != null && vendorDetailEntity.CustomerTransactionsList.Count() > 0 ? CreateSqlDataRecordsForCustomerTransactionsList(vendorDetailEntity.CustomerTransactionsList) : null,
                        TypeName = "VendorTransactionTableType"
                    };

                    // Same rule again, for the transaction detail rows typed
                    // VendorTransactionDTTableType. Count() enumerates the list once here, before
                    // the records are built.
                    var tblVendTransDTSqlParameter = new SqlParameter
                    {
                        ParameterName = "@tblVendTransDT",
                        SqlDbType = SqlDbType.Structured,
                        Value = (vendorDetailEntity.CustomerTransactionsDTList != null && vendorDetailEntity.CustomerTransactionsDTList.Count() > 0) ? CreateSqlDataRecordsForCustomerTransactionsDTList(vendorDetailEntity.CustomerTransactionsDTList) : null,
                        TypeName = "VendorTransactionDTTableType"
                    };

                    //Database procedure
                    var vendorsSaveCommand = "VendorsSave @strVendName, @strStreet1, @strStreet2, @strCity, @strProvince, @strPostal, @strPhone, @strCellPhone, @strFax, @strEmail, @strVAT, @strCK, @decBalDue, @decYTDPurch, @decOpenOrders, @intDelMethod, @bitInventoryVendor, @bitExpenseVendor, @intExpAcct, @bitInactive, @strContact, @strField1, @strField2, @strField3, @strField4, @strField5, @strField6, @strTaxCode, @dteSince, @strNotes, @strPricelist, @strVendDesc, @strCountry, @strTerm, @intDept, @strCurrency, @decBalDueF, @decYTDPurchF, @decOpenOrdersF, @strField7, @strField8, @strField9, @strField10, @strField11, @strField12, @strVendCategory, @strCountryCode, @strTenderType, @decTradeDiscPerc, @bitWithholdTax, @strWithholdTaxCode, @bitInvWorkflowNew,@bitInvWorkflowDA,@bitInvWorkflowSO, @strWebsite,@strMultipleCustName, @strOldCust, @PL_HistoryOn, @PL_HomeCurrencyCode,  @strSalesName, @uidCenterID, @strOldName, @strProfitCenters, @tblVendorEx, @tblVendorExWT, @tblCustomerF, @tblInvoiceDoc, @tblVendTrans, @tblVendTransDT, @tblInvCustomer,@tblVendEComm,@strGLNumberAP,@strGLNumberDeposit, @strBuyerName,@strDocPassword, @TPIN";
                    // The compiler checks that the initializer holds exactly 76 entries, so adding
                    // or removing a parameter means changing this size too. Every placeholder in
                    // vendorsSaveCommand needs an entry here with the same name.
                    var vendorsSaveParameters = new object[76]
                    {
                        new SqlParameter
                        {
                            // The vendor name is stored uppercased, and a null name is sent as an
                            // empty string. The other text fields below keep their case and mostly
                            // map null to an empty string, but TaxCode, Category, CountryCode,
                            // WithholdTaxCode, OldCust, SalesName, BuyerName and TPIN map null to
                            // NULL.
                            ParameterName = "strVendName",
                            SqlDbType = SqlDbType.NVarChar,
                            Size = 50,
                            Value = vendorDetailEntity.VendorName == null ? string.Empty : vendorDetailEntity.VendorName.ToUpper()
                        },
                        new SqlParameter
                        {
                            ParameterName = "strStreet1",
                            SqlDbType = SqlDbType.NVarChar,
                            Size = 100,
                            Value = vendorDetailEntity.Street1 == null ? string.Empty : vendorDetailEntity.Street1
                        },
                        new SqlParameter
                        {
                            ParameterName = "strStreet2",
                            SqlDbType = SqlDbType.NVarChar,
                            Size = 100,
                            Value = vendorDetailEntity.Street2 == null ? string.Empty : vendorDetailEntity.Street2
                        },
                        new SqlParameter
                        {
                            ParameterName = "strCity",
                            SqlDbType = SqlDbType.NVarChar,
                            Size = 50,
                            Value = vendorDetailEntity.City == null ? string.Empty : vendorDetailEntity.City
                        },
                        new SqlParameter
                        {
                            ParameterName = "strProvince",
                            SqlDbType = SqlDbType.NVarChar,
                            Size = 50,
                            Value = vendorDetailEntity.Province == null ? string.Empty : vendorDetailEntity.Province
                        },
                        new SqlParameter
                        {
                            ParameterName = "strPostal",
                            SqlDbType = SqlDbType.NVarChar,
                            Size = 50,
                            Value = vendorDetailEntity.Postal == null ? string.Empty : vendorDetailEntity.Postal
                        },
                        new SqlParameter
                        {
                            ParameterName = "strPhone",
                            SqlDbType = SqlDbType.NVarChar,
                            Size = 50,
                            Value = vendorDetailEntity.Phone == null ? string.Empty : vendorDetailEntity.Phone
                        },
                        new SqlParameter
                        {
                            ParameterName = "strCellPhone",
                            SqlDbType = SqlDbType.NVarChar,
                            Size = 50,
                            Value =vendorDetailEntity.CellPhone == null ? string.Empty : vendorDetailEntity.CellPhone
                        },
                        new SqlParameter
                        {
                            ParameterName = "strFax",
                            SqlDbType = SqlDbType.NVarChar,
                            Size = 50,
                            Value = vendorDetailEntity.Fax == null ? string.Empty : vendorDetailEntity.Fax
                        },
                        new SqlParameter
                        {
                            ParameterName = "strEmail",
                            SqlDbType = SqlDbType.NVarChar,
                            Size = 250,
                            Value = vendorDetailEntity.Email == null ? string.Empty : vendorDetailEntity.Email
                        },
                        new SqlParameter
                        {
                            ParameterName = "strVAT",
                            SqlDbType = SqlDbType.NVarChar,
                            Size = 50,
                            Value =vendorDetailEntity.VAT == null ? string.Empty : vendorDetailEntity.VAT
                        },
                        new SqlParameter
                        {
                            ParameterName = "strCK",
                            SqlDbType = SqlDbType.NVarChar,
                            Size = 50,
                            Value = vendorDetailEntity.CK == null ? string.Empty : vendorDetailEntity.CK
                        },
                        new SqlParameter
                        {
                            ParameterName = "decBalDue",
                            SqlDbType = SqlDbType.Money,
                            Value = vendorDetailEntity.BalDue
                        },
                        new SqlParameter
                        {
                            ParameterName = "decYTDPurch",
                            SqlDbType = SqlDbType.Money,
                            Value = vendorDetailEntity.YTDPurch
                        },
                        new SqlParameter
                        {
                            ParameterName = "decOpenOrders",
                            SqlDbType = SqlDbType.Money,
                            Value = vendorDetailEntity.OpenOrders
                        },
                        new SqlParameter
                        {
                            ParameterName = "intDelMethod",
                            SqlDbType = SqlDbType.Int,
                            Value = (object)vendorDetailEntity.DelMethod
                        },
                        new SqlParameter
                        {
                            ParameterName = "bitInventoryVendor",
                            SqlDbType = SqlDbType.Bit,
                            Value = !vendorDetailEntity.IsMatrixType
                        },
                        new SqlParameter
                        {
                            ParameterName = "bitExpenseVendor",
                            SqlDbType = SqlDbType.Bit,
                            Value = vendorDetailEntity.IsMatrixType
                        },
                        new SqlParameter
                        {
                            ParameterName = "intExpAcct",
                            SqlDbType = SqlDbType.NVarChar,
                            Size = 10,
                            Value = vendorDetailEntity.IsMatrixType ? (object)vendorDetailEntity.InvAccount : DBNull.Value
                        },
                        new SqlParameter
                        {
                            ParameterName = "bitInactive",
                            SqlDbType = SqlDbType.Bit,
                            Value = vendorDetailEntity.IsInactive
                        },
                        new SqlParameter
                        {
                            ParameterName = "strContact",
                            SqlDbType = SqlDbType.NVarChar,
                            Size = 100,
                            Value=vendorDetailEntity.Contact == null ? string.Empty : vendorDetailEntity.Contact
                        },
                        new SqlParameter
                        {
                            ParameterName = "strField1",
                            SqlDbType = SqlDbType.NVarChar,
                            Size = 100,
                            Value = vendorDetailEntity.Field1 == null ? string.Empty : vendorDetailEntity.Field1
                        },
                        new SqlParameter
                        {
                            ParameterName = "strField2",
                            SqlDbType = SqlDbType.NVarChar,
                            Size = 100,
                            Value = vendorDetailEntity.Field2 == null ? string.Empty : vendorDetailEntity.Field2
                        },
                        new SqlParameter
                        {
                            ParameterName = "strField3",
                            SqlDbType = SqlDbType.NVarChar,
                            Size = 100,
                            Value = vendorDetailEntity.Field3 == null ? string.Empty : vendorDetailEntity.Field3
                        },
                        new SqlParameter
                        {
                            ParameterName = "strField4",
                            SqlDbType = SqlDbType.NVarChar,
                            Size = 100,
                            Value = vendorDetailEntity.Field4 == null ? string.Empty : vendorDetailEntity.Field4
                        },
                        new SqlParameter
                        {
                            ParameterName = "strField5",
                            SqlDbType = SqlDbType.NVarChar,
                            Size = 100,
                            Value = vendorDetailEntity.Field5 == null ? string.Empty : vendorDetailEntity.Field5
                        },
                        new SqlParameter
                        {
                            ParameterName = "strField6",
                            SqlDbType = SqlDbType.NVarChar,
                            Size = 100,
                            Value = vendorDetailEntity.Field6 == null ? string.Empty : vendorDetailEntity.Field6
                        },
                        new SqlParameter
                        {
                            ParameterName = "strTaxCode",
                            SqlDbType = SqlDbType.NVarChar,
                            Size = 2,
                            Value=vendorDetailEntity.TaxCode ?? (object)DBNull.Value
                        },
                        new SqlParameter
                        {
                            ParameterName = "dteSince",
                            SqlDbType = SqlDbType.DateTime,
                            Value =vendorDetailEntity.Since < Convert.ToDateTime("01/01/1753") ? DBNull.Value : ((vendorDetailEntity.Since == default(DateTime)) ? (object)DBNull.Value : vendorDetailEntity.Since)
                        },
                        new SqlParameter
                        {
                            ParameterName = "strNotes",
                            SqlDbType = SqlDbType.NVarChar,
                            Value = vendorDetailEntity.Notes == null ? string.Empty : vendorDetailEntity.Notes
                        },
                        new SqlParameter
                        {
                            ParameterName = "strDocPassword",
                            SqlDbType = SqlDbType.NVarChar,
                            Value = vendorDetailEntity.DocPassword == null ? string.Empty : vendorDetailEntity.DocPassword
                        },
                        new SqlParameter
                        {
                            ParameterName = "strPricelist",
                            SqlDbType = SqlDbType.NVarChar,
                            Size = 20,
                            Value =vendorDetailEntity.Pricelist == null ? string.Empty : vendorDetailEntity.Pricelist
                        },
                        new SqlParameter
                        {
                            ParameterName = "strVendDesc",
                            SqlDbType = SqlDbType.VarChar,
                            Size = 200,
                            Value = vendorDetailEntity.Description == null ? string.Empty : vendorDetailEntity.Description
                        },
                        new SqlParameter
                        {
                            ParameterName = "strCountry",
                            SqlDbType = SqlDbType.NVarChar,
                            Size = 50,
                            Value = vendorDetailEntity.Country == null ? string.Empty : vendorDetailEntity.Country
                        },
                        new SqlParameter
                        {
                            ParameterName = "strTerm",
                            SqlDbType = SqlDbType.NVarChar,
                            Size = 50,
                            Value = vendorDetailEntity.Term == null ? string.Empty : vendorDetailEntity.Term
                        },
                        new SqlParameter
                        {
                            ParameterName = "intDept",
                            SqlDbType = SqlDbType.Int,
                            Value=vendorDetailEntity.Department ?? (object)DBNull.Value
                        },
                        new SqlParameter
                        {
                            ParameterName = "strCurrency",
                            SqlDbType = SqlDbType.NVarChar,
                            Size = 3,
                            Value = vendorDetailEntity.Currency == null ? string.Empty : vendorDetailEntity.Currency
                        },
                        new SqlParameter
                        {
                            ParameterName = "decBalDueF",
                            SqlDbType = SqlDbType.Money,
                            Value = vendorDetailEntity.BalDueF
                        },
                        new SqlParameter
                        {
                            ParameterName = "decYTDPurchF",
                            SqlDbType = SqlDbType.Money,
                            Value = vendorDetailEntity.YTDPurchF
                        },
                        new SqlParameter
                        {
                            ParameterName = "decOpenOrdersF",
                            SqlDbType = SqlDbType.Money,
                            Value = vendorDetailEntity.OpenOrdersF
                        },
                        new SqlParameter
                        {
                            ParameterName = "strField7",
                            SqlDbType = SqlDbType.NVarChar,
                            Size = 100,
                            Value = vendorDetailEntity.Field7 == null ? string.Empty : vendorDetailEntity.Field7
                        },
                        new SqlParameter
                        {
                            ParameterName = "strField8",
                            SqlDbType = SqlDbType.NVarChar,
                            Size = 100,
                            Value = vendorDetailEntity.Field8 == null ? string.Empty : vendorDetailEntity.Field8
                        },
                        new SqlParameter
                        {
                            ParameterName = "strField9",
                            SqlDbType = SqlDbType.NVarChar,
                            Size = 100,
                            Value = vendorDetailEntity.Field9 == null ? string.Empty : vendorDetailEntity.Field9
                        },
                        new SqlParameter
                        {
                            ParameterName = "strField10",
                            SqlDbType = SqlDbType.NVarChar,
                            Size = 100,
                            Value = vendorDetailEntity.Field10 == null ? string.Empty : vendorDetailEntity.Field10
                        },
                        new SqlParameter
                        {
                            ParameterName = "strField11",
                            SqlDbType = SqlDbType.NVarChar,
                            Size = 100,
                            Value = vendorDetailEntity.Field11 == null ? string.Empty : vendorDetailEntity.Field11
                        },
                        new SqlParameter
                        {
                            ParameterName = "strField12",
                            SqlDbType = SqlDbType.NVarChar,
                            Size = 100,
                            Value = vendorDetailEntity.Field12 == null ? string.Empty : vendorDetailEntity.Field12
                        },
                        new SqlParameter
                        {
                            ParameterName = "strVendCategory",
                            SqlDbType = SqlDbType.NVarChar,
                            Size = 40,
                            Value=vendorDetailEntity.Category ?? (object)DBNull.Value
                        },
                        new SqlParameter
                        {
                            ParameterName = "strCountryCode",
                            SqlDbType = SqlDbType.NVarChar,
                            Size = 10,
                            Value=vendorDetailEntity.CountryCode ?? (object)DBNull.Value
                        },
                        new SqlParameter
                        {
                            ParameterName = "strTenderType",
                            SqlDbType = SqlDbType.NVarChar,
                            Size = 20,
                            Value = vendorDetailEntity.TenderType == null ? string.Empty : vendorDetailEntity.TenderType
                        },
                        new SqlParameter
                        {
                            ParameterName = "decTradeDiscPerc",
                            SqlDbType = SqlDbType.Money,
                            Value = vendorDetailEntity.TradeDiscPerc
                        },
                        new SqlParameter
                        {
                            ParameterName = "bitWithholdTax",
                            SqlDbType = SqlDbType.Bit,
                            Value = vendorDetailEntity.IsWithholdTax
                        },
                        new SqlParameter
                        {
                            ParameterName = "strWithholdTaxCode",
                            SqlDbType = SqlDbType.NVarChar,
                            Size = 2,
                            Value =vendorDetailEntity.WithholdTaxCode ?? (object)DBNull.Value
                        },
                        new SqlParameter
                        {
                            ParameterName = "bitInvWorkflowNew",
                            SqlDbType = SqlDbType.Bit,
                            Value = vendorDetailEntity.IsInvWorkflowNew
                        },
                        new SqlParameter
                        {
                            ParameterName = "bitInvWorkflowDA",
                            SqlDbType = SqlDbType.Bit,
                            Value = vendorDetailEntity.IsInvWorkflowDA
                        },
                        new SqlParameter
                        {
                            ParameterName = "bitInvWorkflowSO",
                            SqlDbType = SqlDbType.Bit,
                            Value = vendorDetailEntity.IsInvWorkflowPO
                        },
                        new SqlParameter
                        {
                            ParameterName = "strWebsite",
                            SqlDbType = SqlDbType.NVarChar,
                            Size = 200,
                            Value=vendorDetailEntity.Website == null ? string.Empty : vendorDetailEntity.Website
                        },
                        new SqlParameter("strMultipleCustName", SqlDbType.NVarChar)
                        {
                            Value = vendorDetailEntity.CustomerChildrens == null ? string.Empty : vendorDetailEntity.CustomerChildrens
                        },
                        new SqlParameter
                        {
                            ParameterName = "strOldCust",
                            SqlDbType = SqlDbType.NVarChar,
                            Size = 50,
                            Value=vendorDetailEntity.OldCustNameForCustomerContactTable ?? (object)DBNull.Value
                        },
                        new SqlParameter
                        {
                            ParameterName = "PL_HistoryOn",
                            SqlDbType = SqlDbType.Bit,
                            Value = (object)vendorDetailEntity.PL_HistoryOn ?? DBNull.Value
                        },
                        new SqlParameter
                        {
                            ParameterName = "PL_HomeCurrencyCode",
                            SqlDbType = SqlDbType.NVarChar,
                            Size = 3,
                            Value = SystemVariables.PL_HomeCurrencyCode ?? (object)DBNull.Value
                        },
                        new SqlParameter
                        {
                            ParameterName = "strSalesName",
                            SqlDbType = SqlDbType.NVarChar,
                            Size = 100,
                            Value=vendorDetailEntity.SalesName ?? (object)DBNull.Value
                        },
                        new SqlParameter
                        {
                            ParameterName = "uidCenterID",
                            SqlDbType = SqlDbType.UniqueIdentifier,
                            Value = (object)vendorDetailEntity.CenterID ?? SqlGuid.Null
                        },
                        new SqlParameter
                        {
                            ParameterName = "strOldName",
                            SqlDbType = SqlDbType.NVarChar,
                            Size = 50,
                            Value = vendorDetailEntity.OldName == null ? string.Empty : vendorDetailEntity.OldName
                        },
                        new SqlParameter
                        {
                            ParameterName = "strProfitCenters",
                            SqlDbType = SqlDbType.NVarChar,
                            Size = 50,
                            Value = vendorDetailEntity.ProfitCenters == null ? string.Empty : vendorDetailEntity.ProfitCenters
                        },
                        CommonGeneric<CustomerExCustomEntity>.CreateSqlTableTypePara(vendorDetailEntity.CustomerExList,customerExCustomEntity,"@tblVendorEx"),
                        CommonGeneric<CustomerExCustomEntity>.CreateSqlTableTypePara(vendorDetailEntity.CustomerExWTList,customerExCustomEntity,"@tblVendorExWT"),
                        CommonGeneric<CustomSalesPersonFEntity>.CreateSqlTableTypePara(vendorDetailEntity.FilesList,customSalesPersonFEntity,"@tblCustomerF"),
                        tblInvoiceDocSqlParameter,
                        tblVendTransSqlParameter,
                        tblVendTransDTSqlParameter,
                        CommonGeneric<InvVendorEntity>.CreateSqlTableTypePara(vendorDetailEntity.CustomerItemsData,customerItemsData,"@tblInvCustomer"),
                        CommonGeneric<VendEComEntity>.CreateSqlTableTypePara(vendorDetailEntity.vendEcomEntity,custEComService,"@tblVendEComm"),
                        new SqlParameter
                        {
                            ParameterName = "strGLNumberAP",
                            SqlDbType = SqlDbType.NVarChar,
                            Size = 100,
                            Value=vendorDetailEntity.GLNumberAR == null ? string.Empty : vendorDetailEntity.GLNumberAR
                        },
                        new SqlParameter
                        {
                            ParameterName = "strGLNumberDeposit",
                            SqlDbType = SqlDbType.NVarChar,
                            Size = 100,
                            Value=vendorDetailEntity.GLNumberDeposit == null ? string.Empty : vendorDetailEntity.GLNumberDeposit
                        },
                        new SqlParameter
                        {
                            ParameterName = "strBuyerName",
                            SqlDbType = SqlDbType.NVarChar,
                            Size = 50,
                            Value= !string.IsNullOrEmpty(vendorDetailEntity.BuyerName)?(object)vendorDetailEntity.BuyerName:DBNull.Value
                        },
                        new SqlParameter
                        {
                            ParameterName = "TPIN",
                            SqlDbType = SqlDbType.NVarChar,
                            Size = 10,
                            Value=vendorDetailEntity.VendTPIN ?? (object)DBNull.Value
                        },
                    };
                    // Runs VendorsSave with the explicit command text and parameter array rather
                    // than the ProcedureName and CreateParameters path used elsewhere. The three
                    // invoice and transaction table parameters built above go in with the rest.
                    this._dBContext.ExecuteWithStoreProcedure(vendorsSaveCommand, vendorsSaveParameters);
                    // This save changes is required because for adding multiple entries we are using context variable
                    // if you remove the Save change no rows added in database
                    this._dBContext.Save();
                    this._dBContext.CreateParameters();
                    // Picks the AuthorizeTracking constructor that matches how this service was
                    // built. It uses the stored connection string when there is one, and the
                    // parameterless constructor otherwise.
                    var authorizeTracking = !string.IsNullOrEmpty(_connectionString) ? new AuthorizeTracking(_connectionString) : new AuthorizeTracking();

                    // Create GL Entry for Control accounts change
                    if (vendorDetailEntity.IsAllowControlAccAR)
                    {
                        // If A/R change then move balance from old account to new account
                        if (mSysFunctions.GetAccountNumber(vendorDetailEntity.AcctARc) != vendorDetailEntity.OldARAcc && vendorDetailEntity.AcctBal != System.Decimal.Zero && vendorDetailEntity.IsARAccountChange)
                        {
                            // Builds a general-journal entry in the home currency at exchange rate
                            // 1, dated JourDateAR and attributed to UserName. The entry moves the
                            // balance from the old payables control account to the new one. It is
                            // built only when control-account changes are allowed, the account
                            // number really changed, the balance is nonzero and IsARAccountChange
                            // is set.
                            var glEntry = new GLEntry(vendorDetailEntity.JourDateAR, SystemVariables.PL_HomeCurrencyCode, System.Decimal.One, false, vendorDetailEntity.UserName)
                            {
                                CallingModule = GLEntry.JournalModule.aecjm_GeneralJournal,
                                BankReconTransType = GLEntry.BankReconTransTransactionTypes.Misc,
                                BankReconType = GLEntry.BankReconTransModuleTypes.General,
                                CustVendGenInvID = "0",
                                EntryType = GLEntry.JournalEntryType.aecjet_General,
                                PayType = GLEntry.JournalEntryPayType.Unclassifed,
                                Comment = "Vendor AP Account Change: " + vendorDetailEntity.VendorName,
                                Source = "Vendors"
                            };

                            // Both lines carry the absolute balance, and the sign of AcctBal
                            // decides which account takes the line flagged true. For example,
                            // AcctBal 150 puts 150 flagged true on OldARAcc and 150 flagged false
                            // on the new account. AcctBal -150 puts 150 flagged true on the new
                            // account and 150 flagged false on OldARAcc.
                            glEntry.AddEntry((vendorDetailEntity.AcctBal < System.Decimal.Zero) ? mSysFunctions.GetAccountNumber(vendorDetailEntity.AcctARc) : vendorDetailEntity.OldARAcc, vendorDetailEntity.AcctBal < System.Decimal.Zero ? (vendorDetailEntity.AcctBal * -1) : vendorDetailEntity.AcctBal, true, "Vendor AR Account Change: " + vendorDetailEntity.VendorName);

                            // The second line mirrors the first, with the flag false and the
                            // accounts swapped. Both lines therefore carry the same amount and the
                            // entry balances.
                            glEntry.AddEntry((vendorDetailEntity.AcctBal < System.Decimal.Zero) ? vendorDetailEntity.OldARAcc : mSysFunctions.GetAccountNumber(vendorDetailEntity.AcctARc), vendorDetailEntity.AcctBal < System.Decimal.Zero ? (vendorDetailEntity.AcctBal * -1) : vendorDetailEntity.AcctBal, false, "Vendor AR Account Change: " + vendorDetailEntity.VendorName);
                            var glHelperEntity = new Palladium.Entities.GLEntryHelperEntity();
                            // uCommit writes the entry while the outer TransactionScope is still
                            // open. An empty GLEntryHelperEntity is passed in.
                            glEntry.uCommit(glHelperEntity);
                        }

                        // If Deposit change then move balance from old deposit to new deposit
                        if (mSysFunctions.GetAccountNumber(vendorDetailEntity.AcctDepositc) != vendorDetailEntity.OldDeposit && vendorDetailEntity.DepositAccountBalance != System.Decimal.Zero && vendorDetailEntity.IsDepositAccountChange)
                        {
                            // Same kind of entry for the deposit account, dated JourDateDeposit.
                            // It is built only when the deposit account number changed, its
                            // balance is nonzero and IsDepositAccountChange is set.
                            var glEntry = new GLEntry(vendorDetailEntity.JourDateDeposit, SystemVariables.PL_HomeCurrencyCode, System.Decimal.One, false, vendorDetailEntity.UserName)
                            {
                                CallingModule = GLEntry.JournalModule.aecjm_GeneralJournal,
                                BankReconTransType = GLEntry.BankReconTransTransactionTypes.Misc,
                                BankReconType = GLEntry.BankReconTransModuleTypes.General,
                                CustVendGenInvID = "0",
                                EntryType = GLEntry.JournalEntryType.aecjet_General,
                                PayType = GLEntry.JournalEntryPayType.Unclassifed,
                                Comment = "Vendor Deposit Account Change: " + vendorDetailEntity.VendorName,
                                Source = "Vendors"
                            };
                            // The branch on the sign mirrors the payables case. For example, a
                            // balance of -80 puts 80 flagged false on OldDeposit and 80 flagged
                            // true on the new account. A balance of 80 puts 80 flagged true on
                            // OldDeposit and 80 flagged false on the new account.
                            if (vendorDetailEntity.DepositAccountBalance < System.Decimal.Zero)
                            {
                                glEntry.AddEntry(vendorDetailEntity.OldDeposit, vendorDetailEntity.DepositAccountBalance * -1, false, "Vendor Deposit Account Change: " + vendorDetailEntity.VendorName);
                                glEntry.AddEntry(mSysFunctions.GetAccountNumber(vendorDetailEntity.AcctDepositc), vendorDetailEntity.DepositAccountBalance * -1, true, "Vendor AP Account Change: " + vendorDetailEntity.VendorName);
                            }
                            else
                            {
                                glEntry.AddEntry(vendorDetailEntity.OldDeposit, vendorDetailEntity.DepositAccountBalance, true, "Vendor Deposit Account Change: " + vendorDetailEntity.VendorName);
                                glEntry.AddEntry(mSysFunctions.GetAccountNumber(vendorDetailEntity.AcctDepositc), vendorDetailEntity.DepositAccountBalance, false, "Vendor AP Account Change: " + vendorDetailEntity.VendorName);
                            }
                            var glHelperEntity = new Palladium.Entities.GLEntryHelperEntity();
                            // Each transfer is committed on its own, so a vendor whose two
                            // accounts both changed produces two journal entries.
                            glEntry.uCommit(glHelperEntity);
                        }
                    }

                    // Update Control account feild
                    var trueOldCountTuple = GetCountOfCustomersByAccount(vendorDetailEntity.AcctARc, vendorDetailEntity.AcctDepositc);

                    // GetCountOfCustomersByAccount is called twice, first with the new accounts
                    // and then with the old ones. Both tuples, together with the four account
                    // numbers, feed UpdateAccountsFlagsARDeposit so it can set flags on both the
                    // new and the old accounts.
                    var falseOldCountTuple = GetCountOfCustomersByAccount(vendorDetailEntity.OldARAcc, vendorDetailEntity.OldDeposit);

                    //Database procedure
                    
                    this._dBContext.ProcedureName = "UpdateAccountsFlagsARDeposit";
                    this._dBContext.CreateParameters();
                    // Item1 is the payables-side count and Item2 the prepay-side count. AR is
                    // therefore paired with Item1 and Deposit with Item2 in both tuples.
                    this._dBContext.AddParameters("ARAccCntTrue", trueOldCountTuple.Item1);
                    this._dBContext.AddParameters("DepositAccCntTrue", trueOldCountTuple.Item2);
                    this._dBContext.AddParameters("NewARAccount", vendorDetailEntity.AcctARc);
                    this._dBContext.AddParameters("NewDepositAccount", vendorDetailEntity.AcctDepositc);
                    this._dBContext.AddParameters("ARAccCntFalse", falseOldCountTuple.Item1);
                    this._dBContext.AddParameters("DepositAccCntFalse", falseOldCountTuple.Item2);
                    this._dBContext.AddParameters("OldARAccount", vendorDetailEntity.OldARAcc);
                    this._dBContext.AddParameters("OldDepositAccount", vendorDetailEntity.OldDeposit);
                    // This call goes back to the ProcedureName path, so it depends on the
                    // CreateParameters call just above having started its parameter list.
                    this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());

                    // Save runs before the bank rows are rewritten, so the flag update has been
                    // written before the bank rows change.
                    this._dBContext.Save();

                    // Delete and Save Vendor bank details
                    this.DeleteBankDetails(vendorDetailEntity.VendorName);

                    //Step2 - save all bank details
                    foreach (var bank in vendorDetailEntity.AllBankDetail)
                    {
                        // Rows with a null BankName are skipped rather than saved. AllBankDetail
                        // itself must be non-null, or the foreach throws before any bank row is
                        // written.
                        if (bank.BankName != null)
                        {
                            // Each call opens a nested TransactionScope that joins the ambient
                            // one. A failure here disposes that scope uncompleted, and the whole
                            // outer transaction then rolls back.
                            this.SaveVendorBankDetails(bank, vendorDetailEntity.VendorName);
                        }
                    };
                    // Completing the outer scope commits, together, everything inside it that
                    // enlisted in the transaction: VendorsSave, the flag update and the bank rows.
                    // An exception anywhere before this leaves the scope uncommitted.
                    ts.Complete();
                    return ("Done");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the first value of GetVendCount as a string. The procedure must return at least
        /// one row, because with none FirstOrDefault yields null and the ToString call throws
        /// NullReferenceException.
        /// </summary>
        public string GetVendCount()
        {
            this._dBContext.ProcedureName = "GetVendCount";
            this._dBContext.CreateParameters();
            return this._dBContext.ExecWithStoreProcedure<string>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray())
                .FirstOrDefault().ToString();

        }
        /// <summary>
        /// Same shape as GetVendCount: it needs at least one row from GetInvSerialTypeForVendor and
        /// runs without a transaction or Save.
        /// </summary>
        public string GetInvSerialTypeForVendor()
        {
            this._dBContext.ProcedureName = "GetInvSerialTypeForVendor";
            this._dBContext.CreateParameters();
            return this._dBContext.ExecWithStoreProcedure<string>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray())
                .FirstOrDefault().ToString();

        }

        #region InvoiceDoc

        /// <summary>
        /// Create Invoice Doc SqlDataRecord List.
        /// </summary>
        /// <param name="InvoiceDocList"> Invoice Doc list.</param>
        /// <returns>Return SqlData Record List.</returns>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvoiceDocList(List<InvoiceDocEntity> InvoiceDocList)
        {
            // Create an SqlMetaData object that describes our table type.
            var lineRow = new SqlDataRecord(
            new SqlMetaData("strInvDocID", SqlDbType.NVarChar, 50),
            new SqlMetaData("lngInvTrackID", SqlDbType.BigInt),
            new SqlMetaData("lngJourID", SqlDbType.BigInt),
            new SqlMetaData("dteSystemDate", SqlDbType.SmallDateTime),
            new SqlMetaData("dteJournalDate", SqlDbType.SmallDateTime),
            new SqlMetaData("dteRequired", SqlDbType.SmallDateTime),
            new SqlMetaData("strUserName", SqlDbType.NVarChar, 20),
            new SqlMetaData("strCustName", SqlDbType.NVarChar, 50),
            new SqlMetaData("strSoldTo", SqlDbType.NVarChar, 500),
            new SqlMetaData("strShipTo", SqlDbType.NVarChar, 500),
            new SqlMetaData("strReference", SqlDbType.NVarChar, 50),
            new SqlMetaData("decSubTotal", SqlDbType.Money),
            new SqlMetaData("decVAT", SqlDbType.Money),
            new SqlMetaData("decTotal", SqlDbType.Money),
            new SqlMetaData("bitFromSO", SqlDbType.Bit),
            new SqlMetaData("strOrdDocID", SqlDbType.NVarChar, 50),
            new SqlMetaData("bitHistoryTrans", SqlDbType.Bit),
            new SqlMetaData("strNotes", SqlDbType.NVarChar, -1),
            new SqlMetaData("bitPrinted", SqlDbType.Bit),
            new SqlMetaData("bitEmailed", SqlDbType.Bit),
            new SqlMetaData("intPaidBy", SqlDbType.Int),
            new SqlMetaData("intAccount", SqlDbType.NVarChar, 30),
            new SqlMetaData("strSalesName", SqlDbType.NVarChar, 50),
            new SqlMetaData("strAddInfo", SqlDbType.NVarChar, 50),
            new SqlMetaData("bitReserved", SqlDbType.Bit),
            new SqlMetaData("strCurrency", SqlDbType.NVarChar, 3),
            new SqlMetaData("bitIsForeign", SqlDbType.Bit),
            new SqlMetaData("decSubTotalF", SqlDbType.Money),
            new SqlMetaData("decVATF", SqlDbType.Money),
            new SqlMetaData("decTotalF", SqlDbType.Money),
            new SqlMetaData("decExchange", SqlDbType.Decimal, 20, 6),
            new SqlMetaData("strTerm", SqlDbType.NVarChar, 50),
            new SqlMetaData("intDept", SqlDbType.Int),
            new SqlMetaData("strField1", SqlDbType.NVarChar, 100),
            new SqlMetaData("strField2", SqlDbType.NVarChar, 100),
            new SqlMetaData("strField3", SqlDbType.NVarChar, 100),
            new SqlMetaData("strField4", SqlDbType.NVarChar, 100),
            new SqlMetaData("strField5", SqlDbType.NVarChar, 100),
            new SqlMetaData("strField6", SqlDbType.NVarChar, 100),
            new SqlMetaData("strField7", SqlDbType.NVarChar, 100),
            new SqlMetaData("strField8", SqlDbType.NVarChar, 100),
            new SqlMetaData("strField9", SqlDbType.NVarChar, 100),
            new SqlMetaData("strField10", SqlDbType.NVarChar, 100),
            new SqlMetaData("strField11", SqlDbType.NVarChar, 100),
            new SqlMetaData("strField12", SqlDbType.NVarChar, 100),
            new SqlMetaData("strSubFormated", SqlDbType.NVarChar, 50),
            new SqlMetaData("strVATFormatted", SqlDbType.NVarChar, 50),
            new SqlMetaData("strTotFormatted", SqlDbType.NVarChar, 50),
            new SqlMetaData("dteField13", SqlDbType.DateTime),
            new SqlMetaData("dteField14", SqlDbType.DateTime),
            new SqlMetaData("decDiscPerc", SqlDbType.Money),
            new SqlMetaData("decDiscAmt", SqlDbType.Money),
            new SqlMetaData("decDiscAmtF", SqlDbType.Money),
            new SqlMetaData("strDiscFormatted", SqlDbType.NVarChar, 50),
            new SqlMetaData("strOrdFQDocID", SqlDbType.NVarChar, 50),
            new SqlMetaData("strStatusTypeCode", SqlDbType.NVarChar, 20),
            new SqlMetaData("strCNReasonCode", SqlDbType.NVarChar, 20),
            new SqlMetaData("bitBookmark", SqlDbType.Bit),
            new SqlMetaData("dteSystemDateTime", SqlDbType.DateTime),
            new SqlMetaData("strPaidBy", SqlDbType.NVarChar, 20),
            new SqlMetaData("intSentDoc", SqlDbType.Int),
            new SqlMetaData("strVAT", SqlDbType.NVarChar, 50),
            new SqlMetaData("strDelMethodCode", SqlDbType.NVarChar, 50),
            new SqlMetaData("decTotalWeight", SqlDbType.Money),
            new SqlMetaData("decTotalVolWeight", SqlDbType.Money),
            new SqlMetaData("decDeliveryCost", SqlDbType.Money),
            new SqlMetaData("decDeliveryCostF", SqlDbType.Money),
            new SqlMetaData("strDeliveryCostFormatted", SqlDbType.NVarChar, 50),
            new SqlMetaData("bitShipmentsAuditTrail", SqlDbType.Bit),
            new SqlMetaData("intRevisionNumber", SqlDbType.Int),
            new SqlMetaData("strStoreNumber", SqlDbType.NVarChar, 50),
            new SqlMetaData("strEDI", SqlDbType.NVarChar, 50),
            new SqlMetaData("bitIsFromWorkshop", SqlDbType.Bit)
            );

            // The method is an iterator: it builds one SqlDataRecord with the column layout and
            // refills that same record for each entity before yielding it. Whatever consumes the
            // sequence must read each row before asking for the next. Column ordinals must match
            // the order of the metadata above.
            foreach (InvoiceDocEntity bankDetail in InvoiceDocList)
            {
                // Set values of columns by ordinal.
                lineRow.SetSqlString(0, bankDetail.InvDocID);
                // lngInvTrackID and lngJourID are always sent as NULL, whatever the entity holds.
                lineRow.SetSqlInt64(1, SqlInt64.Null);
                lineRow.SetSqlInt64(2, SqlInt64.Null);
                // A DateTime converts to SqlDateTime here. A value that SqlDateTime cannot
                // represent would throw while the rows are streamed to the server.
                lineRow.SetSqlDateTime(3, bankDetail.SystemDate);
                lineRow.SetSqlDateTime(4, bankDetail.JournalDate);
                lineRow.SetSqlDateTime(5, bankDetail.Required);
                lineRow.SetSqlString(6, bankDetail.UserName);
                lineRow.SetSqlString(7, bankDetail.CustName);
                lineRow.SetSqlString(8, bankDetail.SoldTo);
                lineRow.SetSqlString(9, bankDetail.ShipTo);
                lineRow.SetSqlString(10, bankDetail.Reference);
                lineRow.SetSqlMoney(11, bankDetail.SubTotal);
                lineRow.SetSqlMoney(12, bankDetail.VAT);
                lineRow.SetSqlMoney(13, bankDetail.Total);
                lineRow.SetSqlBoolean(14, bankDetail.FromSO);
                lineRow.SetSqlString(15, bankDetail.OrdDocID);
                lineRow.SetSqlBoolean(16, bankDetail.HistoryTrans);
                lineRow.SetSqlString(17, bankDetail.Notes);
                lineRow.SetSqlBoolean(18, bankDetail.Printed);
                lineRow.SetSqlBoolean(19, bankDetail.Emailed);
                lineRow.SetSqlInt32(20, bankDetail.PaidBy);
                lineRow.SetSqlString(21, bankDetail.Account);
                lineRow.SetSqlString(22, bankDetail.SalesName);
                lineRow.SetSqlString(23, bankDetail.AddInfo);
                lineRow.SetSqlBoolean(24, bankDetail.Reserved);
                lineRow.SetSqlString(25, bankDetail.Currency);
                lineRow.SetSqlBoolean(26, bankDetail.IsForeign);
                lineRow.SetSqlMoney(27, bankDetail.SubTotalF);
                lineRow.SetSqlMoney(28, bankDetail.VATF);
                lineRow.SetSqlMoney(29, bankDetail.TotalF);
                lineRow.SetSqlDecimal(30, bankDetail.Exchange);
                lineRow.SetSqlString(31, bankDetail.Term);
                // A null Dept becomes SQL NULL. Otherwise Convert.ToInt32 turns it into an int, so
                // a value outside the Int32 range throws OverflowException.
                lineRow.SetSqlInt32(32, (bankDetail.Dept == null) ? SqlInt32.Null : Convert.ToInt32(bankDetail.Dept));
                lineRow.SetSqlString(33, bankDetail.Field1);
                lineRow.SetSqlString(34, bankDetail.Field2);
                lineRow.SetSqlString(35, bankDetail.Field3);
                lineRow.SetSqlString(36, bankDetail.Field4);
                lineRow.SetSqlString(37, bankDetail.Field5);
                lineRow.SetSqlString(38, bankDetail.Field6);
                lineRow.SetSqlString(39, bankDetail.Field7);
                lineRow.SetSqlString(40, bankDetail.Field8);
                lineRow.SetSqlString(41, bankDetail.Field9);
                lineRow.SetSqlString(42, bankDetail.Field10);
                lineRow.SetSqlString(43, bankDetail.Field11);
                lineRow.SetSqlString(44, bankDetail.Field12);
                lineRow.SetSqlString(45, bankDetail.SubFormated);
                lineRow.SetSqlString(46, bankDetail.VATFormatted);
                lineRow.SetSqlString(47, bankDetail.TotFormatted);
                lineRow.SetSqlDateTime(48, bankDetail.Field13);
                lineRow.SetSqlDateTime(49, bankDetail.Field14);
                lineRow.SetSqlMoney(50, bankDetail.DiscPerc);
                lineRow.SetSqlMoney(51, bankDetail.DiscAmt);
                lineRow.SetSqlMoney(52, bankDetail.DiscAmtF);
                lineRow.SetSqlString(53, bankDetail.DiscFormatted);
                lineRow.SetSqlString(54, bankDetail.OrdFQDocID);
                lineRow.SetSqlString(55, bankDetail.StatusTypeCode);
                lineRow.SetSqlString(56, bankDetail.CNReasonCode);
                lineRow.SetSqlBoolean(57, bankDetail.Bookmark);
                // SqlDateTime cannot hold dates before 1753-01-01, the lower bound of SQL Server's
                // datetime type. Earlier values, such as an unset DateTime.MinValue, are raised to
                // that bound here instead of throwing.
                var systemDateTime = bankDetail.SystemDateTime < Convert.ToDateTime("01/01/1753") ? Convert.ToDateTime("01/01/1753") : bankDetail.SystemDateTime;
                lineRow.SetSqlDateTime(58, systemDateTime);
                lineRow.SetSqlString(59, bankDetail.PaidByText);
                lineRow.SetSqlInt32(60, bankDetail.SentDoc);
                lineRow.SetSqlString(61, bankDetail.VATText);
                lineRow.SetSqlString(62, bankDetail.DelMethodCode);
                lineRow.SetSqlMoney(63, bankDetail.TotalWeight);
                lineRow.SetSqlMoney(64, bankDetail.TotalVolWeight);
                lineRow.SetSqlMoney(65, bankDetail.DeliveryCost);
                lineRow.SetSqlMoney(66, bankDetail.DeliveryCostF);
                lineRow.SetSqlString(67, bankDetail.DeliveryCostFormatted);
                lineRow.SetSqlBoolean(68, bankDetail.ShipmentsAuditTrail);
                // The last four columns, revision number, store number, EDI and the workshop flag,
                // are always sent as NULL.
                lineRow.SetSqlInt32(69, SqlInt32.Null);
                lineRow.SetSqlString(70, SqlString.Null);
                lineRow.SetSqlString(71, SqlString.Null);
                lineRow.SetSqlBoolean(72, SqlBoolean.Null);
                // The same record object is yielded each time, so collecting the sequence with
                // ToList would give a list of references to one record holding the last row.
                yield return lineRow;

            }

        }

        #endregion

        #region Customer Trans

        /// <summary>
        /// Create Customer Transactions SQL Data
        /// </summary>
        /// <param name="customerTransactionsList"> Customer Transaction List.</param>
        /// <returns>Return SqlData Record List.</returns>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForCustomerTransactionsList(List<CustomerTransactionEntity> customerTransactionsList)
        {

            // Create an SqlMetaData object that describes our table type.
            var fileRow = new SqlDataRecord(
                new SqlMetaData("VendTrID", SqlDbType.BigInt),
                new SqlMetaData("VendName", SqlDbType.NVarChar, 50),
                new SqlMetaData("SystemDate", SqlDbType.DateTime),
                new SqlMetaData("JournalDate", SqlDbType.DateTime),
                new SqlMetaData("UserName", SqlDbType.NVarChar, 20),
                new SqlMetaData("InvPDocID", SqlDbType.NVarChar, 50),
                new SqlMetaData("InvDepNumber", SqlDbType.NVarChar, 50),
                new SqlMetaData("PoNumber", SqlDbType.NVarChar, 50),
                new SqlMetaData("TransType", SqlDbType.TinyInt),
                new SqlMetaData("InvAmount", SqlDbType.Money),
                new SqlMetaData("InvAmountF", SqlDbType.Money),
                new SqlMetaData("Currency", SqlDbType.NVarChar, 3),
                new SqlMetaData("IsForeign", SqlDbType.Bit),
                new SqlMetaData("Exchange", SqlDbType.Decimal, 20, 6),
                new SqlMetaData("IsDocReRated", SqlDbType.Bit),
                new SqlMetaData("ReRated", SqlDbType.DateTime),
                new SqlMetaData("ReRateCumltveValue", SqlDbType.Decimal, 18, 4),
                new SqlMetaData("Settled", SqlDbType.Bit),
                new SqlMetaData("DiscAvail", SqlDbType.Money),
                new SqlMetaData("DiscAvailF", SqlDbType.Money),
                new SqlMetaData("DiscExpires", SqlDbType.DateTime),
                new SqlMetaData("DueDate", SqlDbType.DateTime),
                new SqlMetaData("JEDocID", SqlDbType.NVarChar, 50));
            // The list is copied before iterating, so the loop walks a snapshot. The incoming list
            // must be non-null.
            var tempCustomerTransactionsList = customerTransactionsList.ToList();
            foreach (CustomerTransactionEntity customerTransactionEntity in tempCustomerTransactionsList)
            {
                // Set values of columns by ordinal.
                fileRow.SetSqlInt64(0, customerTransactionEntity.CustTrID);

                // Customer-named entity fields fill the vendor columns. CustTrID goes to VendTrID
                // at ordinal 0, CustName goes to VendName, and SoNumber below goes to PoNumber.
                fileRow.SetSqlString(1, customerTransactionEntity.CustName);
                fileRow.SetSqlDateTime(2, customerTransactionEntity.SystemDate);
                fileRow.SetSqlDateTime(3, customerTransactionEntity.JournalDate);
                fileRow.SetSqlString(4, customerTransactionEntity.UserName);
                // A null InvDocID is written with SetDBNull. The other string columns are passed
                // straight to SetSqlString.
                if (customerTransactionEntity.InvDocID != null)
                {
                    fileRow.SetSqlString(5, customerTransactionEntity.InvDocID);
                }
                else
                {
                    fileRow.SetDBNull(5);
                }

                fileRow.SetSqlString(6, customerTransactionEntity.InvDepNumber);
                fileRow.SetSqlString(7, customerTransactionEntity.SoNumber);
                // Convert.ToByte fits TransType into the TinyInt column. A value outside 0 to 255
                // throws OverflowException while the rows are streamed.
                fileRow.SetSqlByte(8, Convert.ToByte(customerTransactionEntity.TransType));
                fileRow.SetSqlMoney(9, customerTransactionEntity.InvAmount);
                fileRow.SetSqlMoney(10, customerTransactionEntity.InvAmountF);
                fileRow.SetSqlString(11, customerTransactionEntity.Currency);
                fileRow.SetSqlBoolean(12, customerTransactionEntity.IsForeign);
                fileRow.SetSqlDecimal(13, customerTransactionEntity.Exchange);
                fileRow.SetSqlBoolean(14, customerTransactionEntity.IsDocReRated);
                // A null ReRated becomes SqlDateTime.Null, so the column is NULL rather than a
                // minimum date.
                fileRow.SetSqlDateTime(15, customerTransactionEntity.ReRated ?? SqlDateTime.Null);
                fileRow.SetSqlDecimal(16, customerTransactionEntity.ReRateCumltveValue);
                fileRow.SetSqlBoolean(17, customerTransactionEntity.IsSettled);
                fileRow.SetSqlMoney(18, customerTransactionEntity.DiscAvail);
                fileRow.SetSqlMoney(19, customerTransactionEntity.DiscAvailF);
                fileRow.SetSqlDateTime(20, customerTransactionEntity.DiscExpires);
                fileRow.SetSqlDateTime(21, customerTransactionEntity.DueDate);
                fileRow.SetSqlString(22, customerTransactionEntity.JEDocID);

                // As with the invoice rows, one reused record is yielded per entity.
                yield return fileRow;
            }
        }

        #endregion

        #region Customer Trans DT

        /// <summary>
        /// Create Customer Transactions DT SQL Data
        /// </summary>
        /// <param name="customerTransactionsDTList"> Customer Transactions DT List.</param>
        /// <returns>Return SqlData Record List.</returns>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForCustomerTransactionsDTList(List<CustomerTransactionDTEntity> customerTransactionsDTList)
        {
            // Numbers the detail rows for the ID column, starting at 1 and rising by one per row.
            // The incoming entities supply no ID of their own.
            var count = 1;

            // Create an SqlMetaData object that describes our table type.
            var fileRow = new SqlDataRecord(
                new SqlMetaData("ID", SqlDbType.BigInt),
                new SqlMetaData("JournalDate", SqlDbType.SmallDateTime),
                new SqlMetaData("VendTrID", SqlDbType.BigInt),
                new SqlMetaData("VendPayID", SqlDbType.BigInt),
                new SqlMetaData("Amount", SqlDbType.Money),
                new SqlMetaData("TransType", SqlDbType.TinyInt),
                new SqlMetaData("AmtOwingAtTime", SqlDbType.Money),
                new SqlMetaData("Reversed", SqlDbType.Bit),
                new SqlMetaData("AmountF", SqlDbType.Money),
                new SqlMetaData("AmtOwingAtTimeF", SqlDbType.Money),
                new SqlMetaData("IsForeign", SqlDbType.Bit));
            var tempCustomerTransactionsList = customerTransactionsDTList.ToList();
            foreach (CustomerTransactionDTEntity customerTransactionEntity in tempCustomerTransactionsList)
            {
                // Set values of columns by ordinal.
                fileRow.SetSqlInt64(0, count);
                fileRow.SetSqlDateTime(1, customerTransactionEntity.JournalDate);
                // CustTrID and CustPayID are nullable. Each is written as its value when present
                // and as NULL otherwise, into the VendTrID and VendPayID columns.
                if (customerTransactionEntity.CustTrID != null)
                {
                    fileRow.SetSqlInt64(2, customerTransactionEntity.CustTrID.GetValueOrDefault());
                }
                else
                {
                    fileRow.SetDBNull(2);
                }

                if (customerTransactionEntity.CustPayID != null)
                {
                    fileRow.SetSqlInt64(3, customerTransactionEntity.CustPayID.GetValueOrDefault());
                }
                else
                {
                    fileRow.SetDBNull(3);
                }
                fileRow.SetSqlMoney(4, customerTransactionEntity.Amount);
                // TransType is passed to SetSqlByte without conversion, unlike the transaction
                // list above, which converts with Convert.ToByte.
                fileRow.SetSqlByte(5, customerTransactionEntity.TransType);
                fileRow.SetSqlMoney(6, customerTransactionEntity.AmtOwingAtTime);
                fileRow.SetSqlBoolean(7, customerTransactionEntity.Reversed);
                fileRow.SetSqlMoney(8, customerTransactionEntity.AmountF);
                fileRow.SetSqlMoney(9, customerTransactionEntity.AmtOwingAtTimeF);
                fileRow.SetSqlBoolean(10, customerTransactionEntity.IsForeign);


                // The counter rises after each row is filled, so three entities get IDs 1, 2 and
                // 3.
                count++;

                yield return fileRow;
            }
        }
        #endregion

        /// <summary>
        /// Returns the number of tblCustTran rows whose strCustName equals CustomerName. Selecting
        /// lngCustTrID does not change the count, and an unknown name gives 0.
        /// </summary>
        public int GetCustTransationID(string CustomerName)
        {
            try
            {
                return this._dBContext.Repository<tblCustTran>().Table().Where(a => a.strCustName == CustomerName).Select(a => a.lngCustTrID).Count();
            }

            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Gets the Customer Center details.
        /// </summary>
        /// <param name="customerName">Name of the customer</param>
        /// <returns>Retun customer center entity</returns>
        public CustomerCenterEntity GetCustomeCenters(string customerName)
        {
            try
            {
                this._dBContext.ProcedureName = "GetCustomerCenters";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("CustomerName", customerName);
                // FirstOrDefault returns null when GetCustomerCenters yields no row, so callers
                // must handle a null CustomerCenterEntity.
                return this._dBContext.ExecWithStoreProcedure<CustomerCenterEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }

        /// <summary>
        /// Excludes the customer from commission.
        /// </summary>
        /// <param name="customerName">Name of the customer.</param>
        /// <param name="isExcludeFromCommission">if set to <c>true</c> [is exclude from commission].</param>
        /// <returns>Status message</returns>
        public string ExcludeCustomerFromCommission(string customerName, bool isExcludeFromCommission)
        {
            // Sets the commission-exclusion flag for one customer in its own transaction. A null
            // name is sent as an empty string.
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    this._dBContext.ProcedureName = "ExcludeCustomerFromCommission";
                    this._dBContext.CreateParameters();
                    this._dBContext.AddParameters("CustomerName", customerName ?? "");
                    this._dBContext.AddParameters("IsExclCommission", isExcludeFromCommission);
                    this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                    this._dBContext.Save();
                    ts.Complete();
                    return ("Done");
                }
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }

        /// <summary>
        /// Gets the customers count.
        /// </summary>
        /// <param name="customerName">Name of the customer.</param>
        /// <returns>Customer count</returns>
        public int GetCustomersCount(string customerName)
        {
            try
            {
                // Counts customers whose name matches exactly, so 0 means no customer has that
                // name.
                return this._dBContext.Repository<tblCustomer>().Table().Where(c => c.strCustName == customerName).Count();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes a vendor import item.
        /// </summary>
        /// <param name="itemId">Item's Identifier</param>
        /// <returns>True when the item was found and deleted.</returns>
        public bool DeleteVendorItem(long itemId)
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    bool status = false;
                    // GetByID is checked first, so a missing id returns false without calling
                    // Delete or Save.
                    if (this._dBContext.Repository<tblInvVend>().GetByID(itemId) != null)
                    {
                        _dBContext.Repository<tblInvVend>().Delete(itemId);
                        status = true;
                        this._dBContext.Save();

                    }
                    // Complete runs in both branches. When the item is missing, nothing was
                    // written, so committing the scope changes nothing.
                    ts.Complete();
                    return status;

                }
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }

        /// <summary>
        /// Gets the Import Item List.
        /// </summary>
        /// <param name="vendorName">vendor's name</param>
        /// <returns>Invvendor list </returns>
        public IEnumerable<InvVendorEntity> GetVendorsImportItems(string vendorName)
        {
            try
            {
                // Reads the import items for a vendor with no transaction or Save. ToList returns
                // the rows already read.
                this._dBContext.ProcedureName = "GetVendorsImportItems";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("VendorName", vendorName);
                return this._dBContext.ExecWithStoreProcedure<InvVendorEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray())
                    .ToList();
            }

            catch (Exception ex)
            {
                throw ex;

            }
        }

        /// <summary>
        /// Save the Offline customer data from back office user interface.
        /// </summary>
        /// <param name="customerDetailEntity">  Customer Detail Entity </param>
        /// <returns>offline customer data saved response</returns>
        public string SaveOfflineCustomerData(string customerDetailEntity)
        {
            // Passes the whole payload as a single string, under a parameter named like the
            // procedure. No TransactionScope or Save is used here.
            try
            {
                //Database procedure
                this._dBContext.ProcedureName = "InsertOfflineCustomerData";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("InsertOfflineCustomerData", customerDetailEntity);
                this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                return ("Done");
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }

        /// <summary>
        /// Gets Offline  Customer  Sync Data from Back office and Front End. 
        /// </summary>
        /// <returns> Returns the offline customer data. </returns>
        public List<OfflineCustomerDTEntity> GetOfflineCustomerData()
        {
            try
            {
                //Database procedure
                this._dBContext.ProcedureName = "GetOfflineCustomerData";
                this._dBContext.CreateParameters();
                // Rows are mapped onto OfflineCustomerDTEntity and read at once by ToList.
                return this._dBContext.ExecWithStoreProcedure<OfflineCustomerDTEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray())
                    .ToList();
            }

            catch (Exception ex)
            {
                throw ex;

            }
        }

        /// <summary>
        /// Get Customers Delivery Methods
        /// </summary>
        /// <returns>Customer Delivery Methods</returns>
        public IEnumerable<string> GetCustomerDeliveryMethods()
        {
            try
            {
                // Returns the codes of delivery methods whose bitInactive is false, in ascending
                // code order. The query is deferred until the caller enumerates it.
                return this._dBContext.Repository<tblDeliveryMethod>().Table().Where(a => a.bitInactive == false).OrderBy(a => a.strDelMethodCode).Select(a => a.strDelMethodCode);
            }

            catch (Exception ex)
            {
                throw ex;

            }
        }

        /// <summary>
        /// Returns the first decimal from GetAmountLinkedToVendor, or 0 when the procedure returns
        /// no row.
        /// </summary>
        public System.Decimal GetAmountLinkedToCustomer(string customerName)
        {
            try
            {
                this._dBContext.ProcedureName = "GetAmountLinkedToVendor";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("VendorName", customerName);
                var result = this._dBContext.ExecWithStoreProcedure<decimal>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
                this._dBContext.Save();
                return result;
            }

            catch (Exception ex)
            {
                throw ex;

            }
        }

        /// <summary>
        /// With no row, FirstOrDefault gives DateTime.MinValue. Callers can treat that value as no
        /// transaction found.
        /// </summary>
        public System.DateTime GetLastTransactionDate(string customerName)
        {
            try
            {
                this._dBContext.ProcedureName = "GetLastTransactionDate";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("CustomerName", customerName);
                return this._dBContext.ExecWithStoreProcedure<DateTime>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
            }

            catch (Exception ex)
            {
                throw ex;

            }
        }

        /// <summary>
        /// Same shape as GetAmountLinkedToCustomer, for the deposit side: 0 when no row comes back.
        /// </summary>
        public System.Decimal GetDepositAmountLinkedToCustomer(string customerName)
        {
            try
            {
                this._dBContext.ProcedureName = "GetDepositAmountLinkedToVendor";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("VendorName", customerName);
                var result = this._dBContext.ExecWithStoreProcedure<decimal>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
                this._dBContext.Save();
                return result;
            }

            catch (Exception ex)
            {
                throw ex;

            }
        }

        /// <summary>
        /// DateTime.MinValue when GetDepositLastTransactionDate returns no row.
        /// </summary>
        public System.DateTime GetDepositLastTransactionDate(string customerName)
        {
            try
            {
                this._dBContext.ProcedureName = "GetDepositLastTransactionDate";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("CustomerName", customerName);
                return this._dBContext.ExecWithStoreProcedure<DateTime>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
            }

            catch (Exception ex)
            {
                throw ex;

            }
        }

        /// <summary>
        /// Despite the AR in its name, this runs the procedure that looks up the GL number linked
        /// to payables. It returns null when no row comes back.
        /// </summary>
        public string GetDefaultARAccount()
        {
            try
            {
                this._dBContext.ProcedureName = "GetGLNumberFromAccountBasedOnLinkAP";
                this._dBContext.CreateParameters();
                var result = this._dBContext.ExecWithStoreProcedure<string>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
                this._dBContext.Save();
                return result;
            }

            catch (Exception ex)
            {
                throw ex;

            }
        }

        /// <summary>
        /// Runs the prepay-linked lookup and returns null when no row comes back.
        /// </summary>
        public string GetDefaultDepositAccount()
        {
            try
            {
                this._dBContext.ProcedureName = "GetGLNumberFromAccountBasedOnLinkPrePay";
                this._dBContext.CreateParameters();
                var result = this._dBContext.ExecWithStoreProcedure<string>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
                this._dBContext.Save();
                return result;
            }

            catch (Exception ex)
            {
                throw ex;

            }
        }
        public IEnumerable<AccountEntity> GetDefaultAccounts()
        {
            try
            {

                // Keeps accounts linked to payables or prepay that are also marked as linked
                // accounts, and maps them onto AccountEntity. The query is deferred until
                // enumerated.
                return this._dBContext.Repository<tblAccount>().Table().Where(x => (x.bitLinkAP == true || x.bitLinkPrePay == true) && x.bitIsLinkedAccount == true).Select(x => new AccountEntity()
                {
                    GLNumber = x.intGLNumber,
                    Description = x.strDesc,
                    LinkAR = x.bitLinkAR,
                    LinkDeposit = x.bitLinkDeposit,
                    LinkAP = x.bitLinkAP,
                    LinkPrePay = x.bitLinkPrePay,
                });
            }

            catch (Exception ex)
            {
                throw ex;

            }
        }
        /// <summary>
        /// Counts vendors on each of two accounts by joining tblVendor to tblAccount on the GL
        /// number. Item1 counts vendors whose intGLNumberAP equals strARAccount where that
        /// account's bitLinkAP is false. Item2 counts vendors whose intGLNumberPrePay equals
        /// strDepositAccount where that account's bitLinkPrePay is false.
        /// </summary>
        public System.Tuple<Int32, Int32> GetCountOfCustomersByAccount(string strARAccount, string strDepositAccount)
        {
            var customerTable = this._dBContext.Repository<tblVendor>().Table();
            var accountTable = this._dBContext.Repository<tblAccount>().Table();

            // For example, if two vendors have intGLNumberAP "2100" and account 2100 has bitLinkAP
            // false, the count is 2. If that account has bitLinkAP true, the count is 0. A vendor
            // whose AP number matches no account row drops out of the inner join.
            var trueOldCount = customerTable.Join(accountTable,
                                                           customer => customer.intGLNumberAP,
                                                           account => account.intGLNumber,
                                                          (customer, account) => new { customer, account })
                                                     .Where(cg => cg.account.bitLinkAP == false &&
                                                                    cg.customer.intGLNumberAP == strARAccount)
                                                     .Select(cg => cg.customer.strVendName).Count();
            // Same join and filter on the prepay columns. Both queries end in Count, so they run
            // here.
            var falseOldCount = customerTable.Join(accountTable,
                                                            customer => customer.intGLNumberPrePay,
                                                            account => account.intGLNumber,
                                                           (customer, account) => new { customer, account })
                                                      .Where(cg => cg.account.bitLinkPrePay == false &&
                                                                     cg.customer.intGLNumberPrePay == strDepositAccount)
                                                      .Select(cg => cg.customer.strVendName).Count();
            // Returns the two counts as a pair. SaveAddEditVendorDetails reads Item1 as the
            // payables-side count and Item2 as the deposit-side count.
            return new Tuple<Int32, Int32>(trueOldCount, falseOldCount);
        }

        /// <summary>
        /// Writes a vendor price list in three levels inside one TransactionScope: the header
        /// through InsertInvVendPriceLists, each item through InsertUpdatetblInvVend, and then
        /// promotional prices for each item that got an id back.
        /// </summary>
        public string InsertVendorPricing(VendorPriceListHelperEntity vendorPriceListHelperEntity)
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    //Database procedure
                    this._dBContext.ProcedureName = "InsertInvVendPriceLists";
                    this._dBContext.CreateParameters();
                    // PriceBasedID ties the header to every item row, which passes the same value
                    // again as uidPriceBasedID.
                    this._dBContext.AddParameters("uidPriceBasedID", vendorPriceListHelperEntity.PriceBasedID);
                    this._dBContext.AddParameters("strVendName", vendorPriceListHelperEntity.VendName);
                    this._dBContext.AddParameters("dteStartDate", vendorPriceListHelperEntity.StartDate);
                    this._dBContext.AddParameters("dteFinishDate", vendorPriceListHelperEntity.FinishDate);
                    this._dBContext.AddParameters("bitInactive", vendorPriceListHelperEntity.Inactive);
                    this._dBContext.AddParameters("CreatedBy", vendorPriceListHelperEntity.CreatedBy);
                    this._dBContext.AddParameters("UpdatedBy", vendorPriceListHelperEntity.UpdatedBy);

                    this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                    this._dBContext.Save();


                    // The list of items must be non-null. Each item reuses the shared context, so
                    // the procedure name and parameters are rebuilt on every pass.
                    foreach (InvVendorEntity invVendorEntity in vendorPriceListHelperEntity.InvPriceListPricingDataList)
                    {
                        //Database procedure
                        this._dBContext.ProcedureName = "InsertUpdatetblInvVend";
                        this._dBContext.CreateParameters();
                        this._dBContext.AddParameters("strPartNumber", invVendorEntity.PartNumber);
                        this._dBContext.AddParameters("strVendName", invVendorEntity.VendorNumber);
                        this._dBContext.AddParameters("lngID", invVendorEntity.ID);
                        this._dBContext.AddParameters("strItemCode", invVendorEntity.ItemCode ?? (object)DBNull.Value);
                        this._dBContext.AddParameters("strItemDesc", invVendorEntity.ItemDescription ?? (object)DBNull.Value);
                        this._dBContext.AddParameters("intWarrantyDays", invVendorEntity.WarrantyDays);
                        this._dBContext.AddParameters("decPrice", invVendorEntity.Price);
                        this._dBContext.AddParameters("bitPreferred", invVendorEntity.Preferred);
                        this._dBContext.AddParameters("decDiscPerc", invVendorEntity.DiscountPercentage);
                        this._dBContext.AddParameters("decLocalPrice", invVendorEntity.LocalPrice);
                        this._dBContext.AddParameters("decLandedCostFactor", invVendorEntity.LandedCostFactor);
                        this._dBContext.AddParameters("decOnHand", invVendorEntity.Available);
                        this._dBContext.AddParameters("decAvail", invVendorEntity.Available);
                        this._dBContext.AddParameters("bitOtherCmp", false);
                        this._dBContext.AddParameters("strLocName", invVendorEntity.Location ?? (object)DBNull.Value);
                        this._dBContext.AddParameters("strUnit", invVendorEntity.Unit);
                        this._dBContext.AddParameters("uidPriceBasedID", vendorPriceListHelperEntity.PriceBasedID);
                        this._dBContext.AddParameters("bitPromotionalPricing", invVendorEntity.IsPromotionalPrice);
                        // InsertUpdatetblInvVend returns the item's id as a long. With no row,
                        // FirstOrDefault gives 0 and promotional prices for that item are skipped.
                        long PriceId = this._dBContext.ExecWithStoreProcedure<long>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).ToList().FirstOrDefault();



                        if (PriceId > 0)
                        {
                            // Promotional entries are picked by Id against each index below the
                            // count of InvPriceListSpecialPricingDataList. For example, with a
                            // count of 2, entries whose Id is 0 are inserted, then those whose Id
                            // is 1, each against the current PriceId. Entries with other Ids are
                            // not inserted.
                            for (int i = 0; i < vendorPriceListHelperEntity.InvPriceListSpecialPricingDataList.Count; i++)
                            {
                                // The matches are copied into a new list before the loop, so the
                                // query is finished before any procedure runs.
                                foreach (var pricelistitem in new List<VendorPromotionalPriceEntity>(vendorPriceListHelperEntity.ListPromoPrice.Where(x => x.Id == i)))
                                {
                                    this._dBContext.ProcedureName = "InsertInvVendPromotionalPrice";
                                    this._dBContext.CreateParameters();
                                    this._dBContext.AddParameters("lngId", PriceId);
                                    // A missing start or end date is replaced with DateTime.Now at
                                    // the moment of the call.
                                    this._dBContext.AddParameters("dtePromotionalStartDate", pricelistitem.StartDate ?? DateTime.Now);
                                    this._dBContext.AddParameters("dtePromotionalEndDate", pricelistitem.EndDate ?? DateTime.Now);
                                    this._dBContext.AddParameters("decPromotionalPrice", pricelistitem.PromotionalPrice);
                                    this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                                    this._dBContext.Save();
                                }
                            }
                        }

                    }
                    // Only this Complete commits the header, the items and the promotional prices
                    // together. An exception in any pass leaves all of them rolled back.
                    ts.Complete();

                    return ("Done");
                }
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }

        /// <summary>
        /// Updates a price list header, then writes each item and replaces its promotional prices,
        /// all in one TransactionScope. For each item whose id comes back greater than 0, existing
        /// promotional prices are deleted through DeleteInvVendPromotionalPrice and the current
        /// ones inserted again.
        /// </summary>
        public string UpdateVenorPricing(VendorPriceListHelperEntity vendorPriceListHelperEntity)
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    //Database procedure
                    this._dBContext.ProcedureName = "UpdateInvVendPriceLists";
                    this._dBContext.CreateParameters();
                    this._dBContext.AddParameters("uidPriceBasedID", vendorPriceListHelperEntity.PriceBasedID);
                    this._dBContext.AddParameters("strVendName", vendorPriceListHelperEntity.VendName);
                    this._dBContext.AddParameters("dteStartDate", vendorPriceListHelperEntity.StartDate);
                    this._dBContext.AddParameters("dteFinishDate", vendorPriceListHelperEntity.FinishDate);
                    this._dBContext.AddParameters("bitInactive", vendorPriceListHelperEntity.Inactive);
                    this._dBContext.AddParameters("CreatedBy", vendorPriceListHelperEntity.CreatedBy);
                    this._dBContext.AddParameters("UpdatedBy", vendorPriceListHelperEntity.UpdatedBy);

                    this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                    this._dBContext.Save();

                    foreach (InvVendorEntity invVendorEntity in vendorPriceListHelperEntity.InvPriceListPricingDataList)
                    {
                        //Database procedure
                        this._dBContext.ProcedureName = "InsertUpdatetblInvVend";
                        this._dBContext.CreateParameters();
                        this._dBContext.AddParameters("strPartNumber", invVendorEntity.PartNumber);
                        this._dBContext.AddParameters("strVendName", invVendorEntity.VendorNumber);
                        // The update path sends lngID, where the insert path sends ID.
                        this._dBContext.AddParameters("lngID", invVendorEntity.lngID);
                        this._dBContext.AddParameters("strItemCode", invVendorEntity.ItemCode ?? (object)DBNull.Value);
                        this._dBContext.AddParameters("strItemDesc", invVendorEntity.ItemDescription ?? (object)DBNull.Value);
                        this._dBContext.AddParameters("intWarrantyDays", invVendorEntity.WarrantyDays);
                        this._dBContext.AddParameters("decPrice", invVendorEntity.Price);
                        this._dBContext.AddParameters("bitPreferred", invVendorEntity.Preferred);
                        this._dBContext.AddParameters("decDiscPerc", invVendorEntity.DiscountPercentage);
                        this._dBContext.AddParameters("decLocalPrice", invVendorEntity.LocalPrice);
                        this._dBContext.AddParameters("decLandedCostFactor", invVendorEntity.LandedCostFactor);
                        this._dBContext.AddParameters("decOnHand", invVendorEntity.Available);
                        this._dBContext.AddParameters("decAvail", invVendorEntity.Available);
                        this._dBContext.AddParameters("bitOtherCmp", false);
                        this._dBContext.AddParameters("strLocName", invVendorEntity.Location ?? (object)DBNull.Value);
                        this._dBContext.AddParameters("strUnit", invVendorEntity.Unit);
                        this._dBContext.AddParameters("uidPriceBasedID", vendorPriceListHelperEntity.PriceBasedID);
                        this._dBContext.AddParameters("bitPromotionalPricing", invVendorEntity.IsPromotionalPrice);
                        this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                        this._dBContext.Save();

                        // PriceId is the first long returned. A value of 0 or below skips both the
                        // delete and the re-insert of promotional prices.
                        long PriceId = this._dBContext.ExecWithStoreProcedure<long>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).ToList().FirstOrDefault();

                        if (PriceId > 0)
                        {
                            // Existing promotional prices for the item are removed first, so after
                            // the loop below only the entries sent in this call remain.
                            this._dBContext.ProcedureName = "DeleteInvVendPromotionalPrice";
                            this._dBContext.CreateParameters();
                            this._dBContext.AddParameters("lngId", PriceId);

                            this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                            this._dBContext.Save();

                            // Entries are selected by Id against each index below the special
                            // pricing count, with the same rule as in InsertVendorPricing.
                            for (int i = 0; i < vendorPriceListHelperEntity.InvPriceListSpecialPricingDataList.Count; i++)
                            {
                                foreach (var pricelistitem in new List<VendorPromotionalPriceEntity>(vendorPriceListHelperEntity.ListPromoPrice.Where(x => x.Id == i)))
                                {
                                    this._dBContext.ProcedureName = "InsertInvVendPromotionalPrice";
                                    this._dBContext.CreateParameters();
                                    this._dBContext.AddParameters("lngId", PriceId);
                                    this._dBContext.AddParameters("dtePromotionalStartDate", pricelistitem.StartDate ?? DateTime.Now);
                                    this._dBContext.AddParameters("dtePromotionalEndDate", pricelistitem.EndDate ?? DateTime.Now);
                                    this._dBContext.AddParameters("decPromotionalPrice", pricelistitem.PromotionalPrice);
                                    this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                                    this._dBContext.Save();
                                }
                            }
                        }

                    }
                    ts.Complete();
                    return ("Done");
                }
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }


        /// <summary>
        /// Returns the vendor's price lists filtered by a search text. Both values are passed as
        /// they are, with no null mapping.
        /// </summary>
        public IEnumerable<InvVendPriceListsByDateEntity> GetInvVendPriceListsByDate(string vendorname, string searchtext)
        {
            try
            {
                this._dBContext.ProcedureName = "GetInvVendPriceListsByDate";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("VendorName", vendorname);
                this._dBContext.AddParameters("SQSearch", searchtext);

                //Execute the stored procedure
                return this._dBContext.ExecWithStoreProcedure<InvVendPriceListsByDateEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).ToList();

            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Runs DeleteVendorItemPricingDetails for one price list id, then saves, without a
        /// TransactionScope.
        /// </summary>
        public string DeleteItemPricing(Guid PriceBasedID)
        {
            try
            {
                this._dBContext.ProcedureName = "DeleteVendorItemPricingDetails";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("uidPriceBasedID", PriceBasedID);

                //Execute the stored procedure
                this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                this._dBContext.Save();
                return "Done";

            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Returns the first Guid from ValidateItemPricingDetails. When no row comes back, the
        /// result is Guid.Empty, which callers can read as no price list.
        /// </summary>
        public Guid ValidateItemPricing(string vendorname)
        {
            try
            {
                this._dBContext.ProcedureName = "ValidateItemPricingDetails";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("SQVendName", vendorname);

                return this._dBContext.ExecWithStoreProcedure<Guid>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();


            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Lists the items of one vendor's price list, chosen by vendor name and price list id.
        /// </summary>
        public IEnumerable<InvVendorEntity> GetInvVendList(string vendorname, Guid guid)
        {
            try
            {
                this._dBContext.ProcedureName = "GetInvVendList";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("SQVendName", vendorname);
                this._dBContext.AddParameters("uidPriceBasedID", guid);

                //Execute the stored procedure
                return this._dBContext.ExecWithStoreProcedure<InvVendorEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).ToList();

            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Reads the promotional prices stored for one item id.
        /// </summary>
        public IEnumerable<VendorPromotionalPriceEntity> GetInvVendPromotionalPriceList(long lngId)
        {
            try
            {
                this._dBContext.ProcedureName = "GetInvVendPromotionalPriceList";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("lngId", lngId);
                //Execute the stored procedure
                return this._dBContext.ExecWithStoreProcedure<VendorPromotionalPriceEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).ToList();

            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Runs DeleteVendorForPricingNotSave for a vendor number and saves, with no
        /// TransactionScope. It returns "Done" unless an exception is rethrown.
        /// </summary>
        public string DeleteVendorForPricingNotSave(string vendorNumber)
        {
            try
            {
                this._dBContext.ProcedureName = "DeleteVendorForPricingNotSave";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("VendorNumber", vendorNumber);
                this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                this._dBContext.Save();


                return ("Done");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
