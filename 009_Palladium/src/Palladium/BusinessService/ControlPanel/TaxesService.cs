/*
 * Maintains tax definitions, tax codes and their per-code rate rows, plus a table that pairs a tax
 * code and name with an external tax rate id for syncing. Each method reaches the database through
 * the shared _dBContext or its connection string. Calls go either to a stored procedure (set
 * ProcedureName, CreateParameters, AddParameters, then execute with GetExecuteSqlCommand and
 * Parameters) or through repository Insert, Update or Delete followed by Save. Many writes run
 * inside a TransactionScope that is completed only after Save returns. The sync lookups compare
 * codes and names after trimming and upper-casing both sides.
 */
#region using

using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Model;
using Palladium.Entities;
using System.Data.SqlClient;
using System.Transactions;
using Palladium.Model.DBContext;
using Palladium.BusinessService.HelperService;
using Palladium.Model.Zaltetro;
using Palladium.Model.Zaltetro.Tax;
using System.Data;

#endregion using

namespace Palladium.BusinessService.ControlPanel
{
    /// <summary>
    /// Service object around one shared context; the stored-procedure calls set ProcedureName and
    /// the parameter list on that context, so calls on one instance should not overlap.
    /// </summary>
    public class TaxesService : BaseService
    {
        /// <summary>
        /// Holds the connection string given to the second constructor; it is used only to decide
        /// whether this class builds its own context.
        /// </summary>
        private string _connectionString;
        /// <summary>
        /// Creates no context of its own; whatever base(false) sets up is what later calls use.
        /// </summary>
        public TaxesService()
            : base(false)
        {

        }

        /// <summary>
        /// Builds a new DbContext from the given connection string.
        /// </summary>
        public TaxesService(string connectionString)
            : base(false)
        {
            _connectionString = connectionString;
            // With a null or empty string no context is created here, and calls then rely on the
            // base constructor's setup.
            if (!string.IsNullOrEmpty(_connectionString))
            {
                _dBContext = new DbContext(_connectionString);
            }
        }

        /// <summary>
        /// Runs UpdateCustDefault with no parameters and returns the first integer it yields, or 0
        /// when the procedure returns no rows, since that is the default int for FirstOrDefault.
        /// </summary>
        public int UpdateCustDefault()
        {
            try
            {
                return _dBContext.ExecWithStoreProcedure<int>("UpdateCustDefault").FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same shape as UpdateCustDefault, for the vendor procedure: the first integer returned,
        /// or 0 on an empty result.
        /// </summary>
        public int UpdateVendorsDefault()
        {
            try
            {
                return _dBContext.ExecWithStoreProcedure<int>("UpdateVendorsDefault").FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads all tax definitions through the GetAllTaxDef procedure inside a transaction scope,
        /// calling Save and Complete before returning the result.
        /// </summary>
        public IEnumerable<TaxDefEntity> GetAllTaxDef()
        {
            try
            {
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    IEnumerable<TaxDefEntity> listTaxDefEntity = _dBContext.ExecWithStoreProcedure<TaxDefEntity>("GetAllTaxDef");
                    _dBContext.Save();
                    transactionScope.Complete();
                    return listTaxDefEntity;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Counts references to a tax name through TaxAuthorityReferenceCount, passing the name as
        /// parameter "Name"; returns 0 when the procedure yields no row.
        /// </summary>
        public int GetTaxDefReferenceCount(string taxName)
        {
            try
            {
                _dBContext.ProcedureName = "TaxAuthorityReferenceCount";
                // CreateParameters starts the parameter list for this call, and it comes before
                // every AddParameters call in this class.
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Name", taxName);
                int Count = _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                _dBContext.Save();
                return Count;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Copies name and purchase and sales account numbers into a new tblTaxDef, stamps it with
        /// local time, and inserts and saves it in one transaction scope.
        /// </summary>
        public string AddTaxDef(TaxDefEntity taxDefEntity)
        {
            try
            {
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    tblTaxDef objTaxDef = new tblTaxDef();
                    objTaxDef.strTaxName = taxDefEntity.TaxName;
                    objTaxDef.intPurchAcct = taxDefEntity.PurchaseAccountNo;
                    objTaxDef.intSalesAcct = taxDefEntity.SalesAccountNo;
                    objTaxDef.dteRowUpdated = DateTime.Now;
                    this._dBContext.Repository<tblTaxDef>().Insert(objTaxDef);
                    this._dBContext.Save();
                    transactionScope.Complete();
                    // "Done" is returned only after Complete; any failure surfaces as an exception
                    // instead of a different string.
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Updates a tax definition through TaxDefUpdate, sending the new name, both account
        /// numbers and the previous name as separate parameters.
        /// </summary>
        public string EditTaxDef(TaxDefEntity taxDefEntity, string taxNameOld)
        {
            try
            {
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    this._dBContext.ProcedureName = "TaxDefUpdate";
                    this._dBContext.CreateParameters();
                    this._dBContext.AddParameters("TaxName", taxDefEntity.TaxName);
                    this._dBContext.AddParameters("PurchaseAcc", taxDefEntity.PurchaseAccountNo);
                    this._dBContext.AddParameters("SalesAcc", taxDefEntity.SalesAccountNo);
                    this._dBContext.AddParameters("TaxNameOld", taxNameOld);
                    this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                    this._dBContext.Save();
                    transactionScope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Looks the definition up by its name as key through GetByID; returns false without
        /// deleting or saving when none exists, and true after Delete and Save.
        /// </summary>
        public bool DeleteTaxDef(string taxName)
        {
            try
            {
                bool deleted = false;
                if (this._dBContext.Repository<tblTaxDef>().GetByID(taxName) != null)
                {
                    this._dBContext.Repository<tblTaxDef>().Delete(taxName);
                    deleted = true;
                    this._dBContext.Save();
                }
                else
                    return deleted;
                return deleted;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #region TaxDef For Customer
        /// <summary>
        /// Returns every tax definition name sorted ascending; ToList runs the query before
        /// returning.
        /// </summary>
        public IEnumerable<string> GetTaxDefForCustomer()
        {
            try
            {
                return _dBContext.Repository<tblTaxDef>().Table().OrderBy(x => x.strTaxName).Select(x => x.strTaxName).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region TaxCode

        /// <summary>
        /// Reads tax codes outside the context's repository layer: GetAllInvTaxCodes runs through
        /// ADONetOperations on the context's connection string with an empty parameter list, and
        /// each DataTable row is converted into a TaxCodeEntity.
        /// </summary>
        public IEnumerable<TaxCodeEntity> GetAllTaxCode()
        {
            try
            {
                List<SqlParameter> listSqlParams = new List<SqlParameter>();
                return ADONetOperations.ConvertToList<TaxCodeEntity>(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetAllInvTaxCodes", listSqlParams));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Inserts a tax code while keeping each default flag (vendor, customer, payment, receipt)
        /// on at most one row: for each flag the new code claims, every existing row holding it is
        /// cleared first. Example: if code A is the vendor default and a new code B arrives with
        /// IsDefVendor true, A's bitDefVendors becomes false and B is inserted with it set.
        /// </summary>
        public string AddTaxCode(TaxCodeEntity taxCodeEntity)
        {
            try
            {
                // The flag clearing and the stored-procedure insert share this scope, so if the
                // insert or Save throws, Complete is never reached and the scope is not committed.
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    if (taxCodeEntity.IsDefVendor)
                    {
                        foreach (tblTaxCode unDefarr in this._dBContext.Repository<tblTaxCode>().Table().Where<tblTaxCode>(t => t.bitDefVendors == true))
                        {
                            unDefarr.bitDefVendors = false;
                            this._dBContext.Repository<tblTaxCode>().Update(unDefarr);
                        }
                    }
                    if (taxCodeEntity.IsDefCustomer)
                    {
                        foreach (tblTaxCode unDefarr in this._dBContext.Repository<tblTaxCode>().Table().Where<tblTaxCode>(t => t.bitDefCustomers == true))
                        {
                            unDefarr.bitDefCustomers = false;
                            this._dBContext.Repository<tblTaxCode>().Update(unDefarr);
                        }
                    }
                    if (taxCodeEntity.IsDefPayment)
                    {
                        foreach (tblTaxCode unDefarr in this._dBContext.Repository<tblTaxCode>().Table().Where<tblTaxCode>(t => t.bitDefCBPayments == true))
                        {
                            unDefarr.bitDefCBPayments = false;
                            this._dBContext.Repository<tblTaxCode>().Update(unDefarr);
                        }
                    }
                    if (taxCodeEntity.IsDefReceipt)
                    {
                        foreach (tblTaxCode unDefarr in this._dBContext.Repository<tblTaxCode>().Table().Where<tblTaxCode>(t => t.bitDefCBReceipts == true))
                        {
                            unDefarr.bitDefCBReceipts = false;
                            this._dBContext.Repository<tblTaxCode>().Update(unDefarr);
                        }
                    }
                    // The insert itself goes through TaxCodeInsert rather than the repository,
                    // with the four default flags sent as given.
                    this._dBContext.ProcedureName = "TaxCodeInsert";
                    this._dBContext.CreateParameters();
                    this._dBContext.AddParameters("TaxCode", taxCodeEntity.TaxCode);
                    this._dBContext.AddParameters("Description", taxCodeEntity.Description);
                    this._dBContext.AddParameters("AllowedJournalCodes", taxCodeEntity.AllowedJournalsCode);
                    this._dBContext.AddParameters("IsDefVendor", taxCodeEntity.IsDefVendor);
                    this._dBContext.AddParameters("IsDefCustomer", taxCodeEntity.IsDefCustomer);
                    this._dBContext.AddParameters("IsDefPayment", taxCodeEntity.IsDefPayment);
                    this._dBContext.AddParameters("IsDefReceipt", taxCodeEntity.IsDefReceipt);
                    // The order-number, reference label, character validation and length settings
                    // are always sent as zero, empty or false from this method; the entity's
                    // values are not used for them.
                    this._dBContext.AddParameters("IsRequiresOrderNumber", 0);
                    this._dBContext.AddParameters("ReferenceLabel", string.Empty);
                    this._dBContext.AddParameters("IsValidateCharacters", false);
                    this._dBContext.AddParameters("ValidationCharacterType", 0);
                    this._dBContext.AddParameters("IsSetLength", false);
                    this._dBContext.AddParameters("MaxLength", 0);
                    this._dBContext.AddParameters("MinLength", 0);
                    this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                    // One Save after the procedure call covers the Update calls queued by the
                    // clearing loops above.
                    this._dBContext.Save();
                    transactionScope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Updates description, allowed journals, timestamp and the four default flags of an
        /// existing code, found by exact match on TaxCode.
        /// </summary>
        public string EditTaxCode(TaxCodeEntity taxCodeEntity)
        {
            try
            {
                // The row is loaded before the scope opens; when no row has the code, objTaxCode
                // is null and the first assignment below throws.
                tblTaxCode objTaxCode = this._dBContext.Repository<tblTaxCode>().Table().Where<tblTaxCode>(a => a.strTaxCode == taxCodeEntity.TaxCode).FirstOrDefault<tblTaxCode>();
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    objTaxCode.strDescription = taxCodeEntity.Description;
                    objTaxCode.intAllowedJournals = taxCodeEntity.AllowedJournalsCode;
                    objTaxCode.dteRowUpdated = DateTime.Now;
                    // For each flag: when set, it is cleared on every other row (the strTaxCode !=
                    // test leaves this row alone) and then set here; when not set, it is cleared
                    // only on this row, so the flag can end up held by no code at all.
                    if (taxCodeEntity.IsDefVendor)
                    {
                        // Example: codes A and B exist, A is vendor default, B is edited with
                        // IsDefVendor true; A loses the flag and B gains it.
                        foreach (tblTaxCode unDefarr in this._dBContext.Repository<tblTaxCode>().Table().Where<tblTaxCode>(t => t.bitDefVendors == true && t.strTaxCode != objTaxCode.strTaxCode))
                        {
                            unDefarr.bitDefVendors = false;
                            this._dBContext.Repository<tblTaxCode>().Update(unDefarr);
                        }
                        objTaxCode.bitDefVendors = true;
                    }
                    else
                    {
                        objTaxCode.bitDefVendors = false;
                    }
                    if (taxCodeEntity.IsDefCustomer)
                    {
                        foreach (tblTaxCode unDefarr in this._dBContext.Repository<tblTaxCode>().Table().Where<tblTaxCode>(t => t.bitDefCustomers == true && t.strTaxCode != objTaxCode.strTaxCode))
                        {
                            unDefarr.bitDefCustomers = false;
                            this._dBContext.Repository<tblTaxCode>().Update(unDefarr);
                        }
                        objTaxCode.bitDefCustomers = true;
                    }
                    else
                    {
                        objTaxCode.bitDefCustomers = false;
                    }
                    if (taxCodeEntity.IsDefPayment)
                    {
                        foreach (tblTaxCode unDefarr in this._dBContext.Repository<tblTaxCode>().Table().Where<tblTaxCode>(t => t.bitDefCBPayments == true && t.strTaxCode != objTaxCode.strTaxCode))
                        {
                            unDefarr.bitDefCBPayments = false;
                            this._dBContext.Repository<tblTaxCode>().Update(unDefarr);
                        }
                        objTaxCode.bitDefCBPayments = true;
                    }
                    else
                    {
                        objTaxCode.bitDefCBPayments = false;
                    }
                    if (taxCodeEntity.IsDefReceipt)
                    {
                        foreach (tblTaxCode unDefarr in this._dBContext.Repository<tblTaxCode>().Table().Where<tblTaxCode>(t => t.bitDefCBReceipts == true && t.strTaxCode != objTaxCode.strTaxCode))
                        {
                            unDefarr.bitDefCBReceipts = false;
                            this._dBContext.Repository<tblTaxCode>().Update(unDefarr);
                        }
                        objTaxCode.bitDefCBReceipts = true;
                    }
                    else
                    {
                        objTaxCode.bitDefCBReceipts = false;
                    }
                    // The edited row is updated after all four loops, and a single Save persists
                    // it together with the cleared rows.
                    this._dBContext.Repository<tblTaxCode>().Update(objTaxCode);
                    this._dBContext.Save();
                    transactionScope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes a tax code by its key, returning false without saving when GetByID finds nothing
        /// and true after Delete and Save.
        /// </summary>
        public bool DeleteTaxCode(string taxCode)
        {
            try
            {
                bool deleted = false;
                if (this._dBContext.Repository<tblTaxCode>().GetByID(taxCode) != null)
                {
                    this._dBContext.Repository<tblTaxCode>().Delete(taxCode);
                    deleted = true;
                    this._dBContext.Save();
                }
                else
                    return deleted;
                return deleted;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region Palladium Zaltetro Sync

        /// <summary>
        /// Adds a link between a tax code and name and an external rate id under a fresh Guid,
        /// trimming the code, name and display name first; a null argument throws on Trim.
        /// </summary>
        public void AddSyncRecord(string taxCode, string extName, string displayName, int zaltetroId)
        {
            tblZaltetroTaxRateSync record = new tblZaltetroTaxRateSync
            {
                Id = Guid.NewGuid(),
                PalladiumTaxCode = taxCode.Trim(),
                PalladiumTaxName = extName.Trim(),
                PalladiumTaxDisplayName = displayName.Trim(),
                ZaltetroTaxRateId = zaltetroId,
            };

            // Saved straight away without a transaction scope.
            this._dBContext.Repository<tblZaltetroTaxRateSync>().Insert(record);
            this._dBContext.Save();
        }

        /// <summary>
        /// Answers whether any sync row exists for a code regardless of case and padding: " gst "
        /// matches a stored "GST ".
        /// </summary>
        public bool HasSyncRecordForTaxCode(string taxCode)
        {
            string normalizedTaxCode = (taxCode ?? string.Empty).Trim().ToUpper();
            // A null, empty or blank code returns false without querying.
            if (string.IsNullOrWhiteSpace(normalizedTaxCode))
            {
                return false;
            }

            return this._dBContext.Repository<tblZaltetroTaxRateSync>().Table()
                .Any(syncRecord => syncRecord.PalladiumTaxCode != null &&
                    syncRecord.PalladiumTaxCode.Trim().ToUpper() == normalizedTaxCode);
        }

        /// <summary>
        /// Returns every sync row unfiltered.
        /// </summary>
        public List<tblZaltetroTaxRateSync> GetTaxSyncRecords()
        {
            return this._dBContext.Repository<tblZaltetroTaxRateSync>().Table().ToList();
        }

        /// <summary>
        /// Removes sync rows for a code, optionally narrowed by name, and returns how many were
        /// removed. With code "GST" and no name every GST row goes; with name "Std" only GST rows
        /// named STD in any case or padding.
        /// </summary>
        public int DeleteTaxSyncRecords(string taxCode, string taxName = null)
        {
            string normalizedTaxCode = (taxCode ?? string.Empty).Trim();
            // A null or blank code removes nothing and returns 0.
            if (string.IsNullOrWhiteSpace(normalizedTaxCode))
            {
                return 0;
            }

            string normalizedTaxCodeUpper = normalizedTaxCode.ToUpper();
            var query = this._dBContext.Repository<tblZaltetroTaxRateSync>().Table()
                .Where(x => x.PalladiumTaxCode != null && x.PalladiumTaxCode.Trim().ToUpper() == normalizedTaxCodeUpper);

            string normalizedTaxName = (taxName ?? string.Empty).Trim();
            if (!string.IsNullOrWhiteSpace(normalizedTaxName))
            {
                string normalizedTaxNameUpper = normalizedTaxName.ToUpper();
                query = query.Where(x => x.PalladiumTaxName != null && x.PalladiumTaxName.Trim().ToUpper() == normalizedTaxNameUpper);
            }

            // The matching rows are materialized first so the count can be returned and each row
            // deleted by Id.
            List<tblZaltetroTaxRateSync> records = query.ToList();
            // When nothing matches, Save is not called and 0 is returned.
            if (!records.Any())
            {
                return 0;
            }

            foreach (tblZaltetroTaxRateSync record in records)
            {
                // Each row is deleted by its Id, and one Save after the loop commits them
                // together.
                this._dBContext.Repository<tblZaltetroTaxRateSync>().Delete(x => x.Id == record.Id);
            }

            this._dBContext.Save();
            return records.Count;
        }

        /// <summary>
        /// Lists rate rows not yet linked for sync. Each rate row is inner-joined to its tax code
        /// by exact code, so a rate row without a matching tax code is left out. A rate row counts
        /// as synced only when a sync row matches both its code and its name case- and
        /// padding-insensitively; sync rows with a null code or name never match.
        /// </summary>
        public List<TaxDTO> GetUnsyncedTaxCodes()
        {
            var synced = this._dBContext.Repository<tblZaltetroTaxRateSync>().Table();
            var query = from ext in this._dBContext.Repository<tblTaxCodeExt>().Table()
                        join tc in this._dBContext.Repository<tblTaxCode>().Table() on ext.strTaxCode equals tc.strTaxCode
                        where !synced.Any(s =>
                            s.PalladiumTaxCode != null &&
                            s.PalladiumTaxName != null &&
                            s.PalladiumTaxCode.Trim().ToUpper() == ext.strTaxCode.Trim().ToUpper() &&
                            s.PalladiumTaxName.Trim().ToUpper() == ext.strTaxName.Trim().ToUpper())
                        select new TaxDTO
                        {
                            // Name joins code, the code's description and the rate name with
                            // single spaces, e.g. "GST Goods Std". Expenses and revenue
                            // eligibility come from the vendor and customer default flags.
                            TaxCode = ext.strTaxCode,
                            ExtName = ext.strTaxName,
                            Name = ext.strTaxCode + " " + tc.strDescription + " " + ext.strTaxName,
                            Rate = ext.decRate,
                            CanApplyToExpenses = tc.bitDefVendors,
                            CanApplyToRevenue = tc.bitDefCustomers
                        };

            return query.ToList();
        }

        /// <summary>
        /// Finds one rate row for sync by code and name, compared case- and padding-insensitively,
        /// with the same join and projection as GetUnsyncedTaxCodes.
        /// </summary>
        public TaxDTO GetTaxCodeForSync(string taxCode, string taxName)
        {
            string normalizedTaxCode = (taxCode ?? string.Empty).Trim().ToUpper();
            string normalizedTaxName = (taxName ?? string.Empty).Trim().ToUpper();
            // Both values are required; if either is blank the result is null without querying.
            if (string.IsNullOrWhiteSpace(normalizedTaxCode) || string.IsNullOrWhiteSpace(normalizedTaxName))
            {
                return null;
            }

            var query = from ext in this._dBContext.Repository<tblTaxCodeExt>().Table()
                        join tc in this._dBContext.Repository<tblTaxCode>().Table() on ext.strTaxCode equals tc.strTaxCode
                        where ext.strTaxCode != null && ext.strTaxName != null &&
                              ext.strTaxCode.Trim().ToUpper() == normalizedTaxCode &&
                              ext.strTaxName.Trim().ToUpper() == normalizedTaxName
                        select new TaxDTO
                        {
                            TaxCode = ext.strTaxCode,
                            ExtName = ext.strTaxName,
                            Name = ext.strTaxCode + " " + tc.strDescription + " " + ext.strTaxName,
                            Rate = ext.decRate,
                            CanApplyToExpenses = tc.bitDefVendors,
                            CanApplyToRevenue = tc.bitDefCustomers
                        };

            // Returns the first match, or null when none exists.
            return query.FirstOrDefault();
        }

        /// <summary>
        /// Sets the external rate id on one sync row, found by its Guid.
        /// </summary>
        public void UpdateSyncRecordZaltetroTaxRateId(Guid syncRecordId, int zaltetroTaxRateId)
        {
            tblZaltetroTaxRateSync record = this._dBContext.Repository<tblZaltetroTaxRateSync>().Table()
                .FirstOrDefault(x => x.Id == syncRecordId);

            // An unknown id is ignored: nothing is updated or saved.
            if (record == null)
            {
                return;
            }

            record.ZaltetroTaxRateId = zaltetroTaxRateId;
            this._dBContext.Repository<tblZaltetroTaxRateSync>().Update(record);
            this._dBContext.Save();
        }

        #endregion

        #region TaxCodeExt
        /// <summary>
        /// Returns the rate rows of one code, by exact match. TaxNameOld is filled with the stored
        /// name, so the entity can later be passed to EditTaxCodeExt with its name changed.
        /// </summary>
        public IEnumerable<TaxCodeExtEntity> GetTaxCodeExt(string taxCode)
        {
            try
            {
                var data = this._dBContext.Repository<tblTaxCodeExt>().Table().Where<tblTaxCodeExt>(taxCodeExt => taxCodeExt.strTaxCode == taxCode)
                    .Select<tblTaxCodeExt, TaxCodeExtEntity>(taxCodeExt => new TaxCodeExtEntity()
                    {
                        TaxCode = taxCodeExt.strTaxCode,
                        TaxName = taxCodeExt.strTaxName,
                        Status = taxCodeExt.intStatus,
                        Rate = taxCodeExt.decRate,
                        IsIncluded = taxCodeExt.bitIncluded,
                        IsRefundable = taxCodeExt.bitRefundable,
                        TaxNameOld = taxCodeExt.strTaxName
                    });
                
                data.ToList();
                // The query itself is returned, not the list from the line above, so it is
                // evaluated again against the context each time the caller enumerates it.
                return data;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns every rate row across all codes, materialized, with TaxNameOld set to the stored
        /// name as in GetTaxCodeExt.
        /// </summary>
        public List<TaxCodeExtEntity> GetAllTaxCodeExt()
        {
            try
            {
                var data = this._dBContext.Repository<tblTaxCodeExt>().Table()
                    .Select<tblTaxCodeExt, TaxCodeExtEntity>(taxCodeExt => new TaxCodeExtEntity()
                    {
                        TaxCode = taxCodeExt.strTaxCode,
                        TaxName = taxCodeExt.strTaxName,
                        Status = taxCodeExt.intStatus,
                        Rate = taxCodeExt.decRate,
                        IsIncluded = taxCodeExt.bitIncluded,
                        IsRefundable = taxCodeExt.bitRefundable,
                        TaxNameOld = taxCodeExt.strTaxName
                    });
                return data.ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Copies the entity's code, name, status, rate and included and refundable flags into a
        /// new row, stamps it with local time, and inserts and saves it in one transaction scope.
        /// </summary>
        public string AddTaxCodeExt(TaxCodeExtEntity taxCodeExtEntity)
        {
            try
            {
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    tblTaxCodeExt objTaxCodeExt = new tblTaxCodeExt();
                    objTaxCodeExt.strTaxCode = taxCodeExtEntity.TaxCode;
                    objTaxCodeExt.strTaxName = taxCodeExtEntity.TaxName;
                    objTaxCodeExt.intStatus = taxCodeExtEntity.Status;
                    objTaxCodeExt.decRate = taxCodeExtEntity.Rate;
                    objTaxCodeExt.bitIncluded = taxCodeExtEntity.IsIncluded;
                    objTaxCodeExt.bitRefundable = taxCodeExtEntity.IsRefundable;
                    objTaxCodeExt.dteRowUpdated = DateTime.Now;
                    this._dBContext.Repository<tblTaxCodeExt>().Insert(objTaxCodeExt);
                    this._dBContext.Save();
                    transactionScope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Updates a rate row through TaxCodeExtUpdate, sending the new TaxName and the previous
        /// TaxNameOld as separate parameters alongside the other fields.
        /// </summary>
        public string EditTaxCodeExt(TaxCodeExtEntity taxCodeExtEntity)
        {
            try
            {
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    this._dBContext.ProcedureName = "TaxCodeExtUpdate";
                    this._dBContext.CreateParameters();
                    this._dBContext.AddParameters("TaxCode", taxCodeExtEntity.TaxCode);
                    this._dBContext.AddParameters("TaxName", taxCodeExtEntity.TaxName);
                    this._dBContext.AddParameters("Status", taxCodeExtEntity.Status);
                    this._dBContext.AddParameters("Rate", taxCodeExtEntity.Rate);
                    this._dBContext.AddParameters("IsIncluded", taxCodeExtEntity.IsIncluded);
                    this._dBContext.AddParameters("IsRefundable", taxCodeExtEntity.IsRefundable);
                    this._dBContext.AddParameters("TaxNameOld", taxCodeExtEntity.TaxNameOld);
                    this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                    this._dBContext.Save();
                    transactionScope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes the single rate row identified by the code and name pair; returns false without
        /// saving when no such row exists.
        /// </summary>
        public bool DeleteTaxCodeExt(string taxCode, string taxName)
        {
            try
            {
                bool deleted = false;
                tblTaxCodeExt objTaxCodeExt = this._dBContext.Repository<tblTaxCodeExt>().Get((tblTaxCodeExt tce) => tce.strTaxCode == taxCode && tce.strTaxName == taxName);
                if (objTaxCodeExt != null)
                {
                    this._dBContext.Repository<tblTaxCodeExt>().Delete(objTaxCodeExt);
                    deleted = true;
                    this._dBContext.Save();
                }
                else
                    return deleted;
                return deleted;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes every rate row of a code. The return value tells whether any existed before the
        /// delete, and Save is called even when none did.
        /// </summary>
        public bool DeleteTaxCodeExtRecord(string taxCode)
        {
            try
            {
                bool rv = this._dBContext.Repository<tblTaxCodeExt>().Table().Any(x => x.strTaxCode == taxCode);
                this._dBContext.Repository<tblTaxCodeExt>().Delete(x => x.strTaxCode == taxCode);
                this._dBContext.Save();
                return rv;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads tax code data through GetTaxCodeData with no parameters; ToList materializes the
        /// rows before Save runs.
        /// </summary>
        public IEnumerable<TaxCodeEntity> GetTaxCodeData()
        {
            try
            {
                this._dBContext.ProcedureName = "GetTaxCodeData";
                this._dBContext.CreateParameters();
                IEnumerable<TaxCodeEntity> listByStoredProcedure = this._dBContext.ExecWithStoreProcedure<TaxCodeEntity>(this._dBContext.GetExecuteSqlCommand()).ToList();
                this._dBContext.Save();
                return listByStoredProcedure;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region TaxCode Update Process
        /// <summary>
        /// Runs prTaxCode_Update with the module, from and to codes and option taken from the
        /// entity, inside a transaction scope, and returns the count that ExecuteWithStoreProc
        /// reports.
        /// </summary>
        public int TaxCodeUpdateProcess(TaxCodeUpdateProcessSetEntity taxCodeUpdateProcessSetEntity)
        {
            try
            {
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    this._dBContext.ProcedureName = "prTaxCode_Update";
                    this._dBContext.CreateParameters();
                    this._dBContext.AddParameters("SQModule", taxCodeUpdateProcessSetEntity.Module);
                    this._dBContext.AddParameters("SQTaxCodeFrom", taxCodeUpdateProcessSetEntity.TaxCodeFrom);
                    this._dBContext.AddParameters("SQTaxCodeTo", taxCodeUpdateProcessSetEntity.TaxCodeTo);
                    this._dBContext.AddParameters("SQOption", taxCodeUpdateProcessSetEntity.Option);
                    int rowsAffected = this._dBContext.ExecuteWithStoreProc(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                    this._dBContext.Save();
                    transactionScope.Complete();
                    return rowsAffected;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region TaxCode Report
        /// <summary>
        /// Returns the definition with exactly the given name, mapped to its name and purchase and
        /// sales accounts, or null when none matches.
        /// </summary>
        public TaxDefEntity GetTaxDefByTaxName(string TaxName)
        {
            try
            {
                return this._dBContext.Repository<tblTaxDef>().Table()
                .Where<tblTaxDef>(taxDef => taxDef.strTaxName == TaxName)
                .Select<tblTaxDef, TaxDefEntity>(taxDef => new TaxDefEntity()
                {
                    TaxName = taxDef.strTaxName,
                    PurchaseAccountNo = taxDef.intPurchAcct,
                    SalesAccountNo = taxDef.intSalesAcct
                }).FirstOrDefault<TaxDefEntity>();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
