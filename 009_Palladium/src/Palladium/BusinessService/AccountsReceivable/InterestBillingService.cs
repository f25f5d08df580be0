/*
 * Wraps the interest-billing stored procedures and a few customer lookups around the inherited
 * _dBContext, which every method shares. Most methods follow the same sequence on that context:
 * set ProcedureName, call CreateParameters, add each named parameter, then build the command with
 * GetExecuteSqlCommand and run it. Because the context holds this per-call state, calls on one
 * instance should not interleave. Most reads run inside a TransactionScope that is never
 * completed. UpdateInvFromInterestBilling is the only method here that calls Save and completes
 * its scope.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;
using Palladium.Common.Helpers;
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;
using Palladium.Entities.CommonEntity;
using Palladium.Model;
using Palladium.Model.DBContext;

namespace Palladium.BusinessService.AccountsReceivable
{
    public class InterestBillingService : BaseService
    {
        public InterestBillingService() : base(false)
        {
        }

        /// <summary>
        /// Counts every row of tblTaxCode through the repository rather than through a stored
        /// procedure, so an empty table gives 0.
        /// </summary>
        public int GetTaxCodeCount()
        {
            return _dBContext.Repository<tblTaxCode>().Table().Count();
        }


        /// <summary>
        /// Get tax code for user name
        /// </summary>
        /// <returns>interest billing tracking entity</returns>
        public IntBillTrackingEntity GetTaxCodeForUser(string userName)
        {
            try
            {
                // The scope is disposed without Complete, so any work enlisted in it rolls back
                // when the method returns; only the result read inside the block is kept.
                using (TransactionScope transaction = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetTaxCodeForUser";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("UserName", userName);
                    // FirstOrDefault yields null when the procedure returns no row for the user
                    // name.
                    return _dBContext.ExecWithStoreProcedure<IntBillTrackingEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Fill customer data
        /// </summary>
        /// <returns> customer transaction entity</returns>
        public IEnumerable<CustomerTransactionEntity> FillCustomerData(bool isHPCheck, DateTime runDate)
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {
                    _dBContext.ProcedureName = "FillCustomerData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("HPCheck", isHPCheck);
                    _dBContext.AddParameters("AsAt", runDate);
                    // ToList materialises the rows while the scope is still open, before the using
                    // block ends and the scope is disposed.
                    return _dBContext.ExecWithStoreProcedure<CustomerTransactionEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Get Interest Billing tracking data for grid
        /// </summary>
        /// <returns>Int bill tracking entity</returns>
        public IEnumerable<IntBillTrackingEntity> GetIntBillTrackingData(string customerName)
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetIntBillTrackingData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("CustName", customerName);
                    return _dBContext.ExecWithStoreProcedure<IntBillTrackingEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Fill IB tracking entity
        /// </summary>
        /// <returns>Int bill tracking entity</returns>
        public IntBillTrackingEntity GetTrackingData(long trackID)
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetTrackingData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("TrackID", trackID);
                    // Returns null when no tracking row matches trackID.
                    return _dBContext.ExecWithStoreProcedure<IntBillTrackingEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Get data to Int Billing tracking item grid
        /// </summary>
        /// <returns>Int bill tracking DT entity</returns>
        public IEnumerable<IntBillTrackingDTEntity> GetTrackingDataDTForGrid(long trackID)
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetTrackingDataDTForGrid";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("TrackID", trackID);
                    return _dBContext.ExecWithStoreProcedure<IntBillTrackingDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Runs the interest-billing transaction query with every run option taken from
        /// iBRunEntity; a null iBRunEntity throws NullReferenceException at the first property
        /// read, before any database call.
        /// </summary>
        public IEnumerable<InterestItemEntity> GetInterestBillingCustomerTransactions(IBRunEntity iBRunEntity)
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetInterestBillingCustomerTransactions";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("IsCheckedHP", iBRunEntity.IsHPChecked);
                    _dBContext.AddParameters("IsPLCompoundedInterest", iBRunEntity.IsPLCompoundedInterest);
                    _dBContext.AddParameters("AsAt", iBRunEntity.AsAt);
                    _dBContext.AddParameters("AsAt2", iBRunEntity.AsAt2);
                    _dBContext.AddParameters("CustName", iBRunEntity.CustName);
                    // A null or empty DocNum is sent as DBNull so the procedure receives SQL NULL;
                    // the cast to object gives both branches of the conditional a common type.
                    _dBContext.AddParameters("DocNum", !string.IsNullOrEmpty(iBRunEntity.DocNum) ? iBRunEntity.DocNum : (object)DBNull.Value);
                    _dBContext.AddParameters("IsHPInterestItem", iBRunEntity.IsHPInterestItem);

                    return _dBContext.ExecWithStoreProcedure<InterestItemEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Get record count from date
        /// </summary>
        /// <returns>record count</returns>
        public int GetRecCount(DateTime fromDate)
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetRecCount";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("FromDate", fromDate);
                    // A procedure that returns no rows gives 0, the default for int, so a real
                    // count of zero and an empty result look the same to the caller.
                    return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Get interest rate of customer
        /// </summary>
        /// <returns>interest rate</returns>
        public decimal GetIntRate(string CustName)
        {
            try
            {
                // Filters tblCustomer by exact name with no transaction scope; when no customer
                // matches, FirstOrDefault returns the default 0 rather than throwing.
                return _dBContext.Repository<tblCustomer>().Table().Where(x => x.strCustName == CustName).Select(x => x.decIntRate).FirstOrDefault();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Get Delivery method
        /// </summary>
        /// <returns>delivery method</returns>
        public int GetDelMethod(string CustName)
        {
            try
            {
                // Single throws InvalidOperationException when no customer has this name, and also
                // when more than one does, so callers get a value only for a unique match.
                return Convert.ToInt32(_dBContext.Repository<tblCustomer>().Table().Where(x => x.strCustName == CustName).Select(x => x.intDelMethod).Single());
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Get payment plan data
        /// </summary>
        /// <returns>Payment plan entity</returns>
        public PaymentPlanEntity GetPaymentPlanData(string CustName )
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetPaymentPlanData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("CustName", CustName);
                    // Returns null when the customer has no payment plan row.
                    return _dBContext.ExecWithStoreProcedure<PaymentPlanEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Update invoice document
        /// </summary>
        /// <returns></returns>
        public string UpdateInvFromInterestBilling(IntBillTrackingEntity intBillTrackingEntitity)
        {
            try
            {
                // Only the SqlServer provider does any work; for any other provider the scope ends
                // without Complete and the method still returns "Done".
                using (TransactionScope transaction = new TransactionScope())
                {
                    if (_dBContext.ProviderType == DataProvider.SqlServer)
                    {
                        IntBillTrackingDTEntity sqlEntity = new IntBillTrackingDTEntity();

                        _dBContext.CreateParameters();

                        // Sends an EXEC-style text command whose placeholders bind by name to the
                        // SqlParameters that follow. The last parameter is table-valued, built
                        // from IntBillTrackingDTEntityList together with a new empty
                        // IntBillTrackingDTEntity.
                        _dBContext.ExecuteWithStoreProcedure(
@"UpdateInvFromInterestBilling  @strDOCID, @bitEmailed,@bitPrinted, @dteSystemDate , @dteIntFromDate ,@dteIntRunDate, @strCustName, @strUserName	 , @decIntRate, @decIntSubTotal , @decIntVAT, @decIntTotal	, @strTaxCode	 , @strPartNumber	, @bitInvDueDate , @bitCompoundedInt , @bitCustom	, @tblInterestItem	",

                            new SqlParameter("strDOCID", System.Data.SqlDbType.NVarChar) { Value = intBillTrackingEntitity.DocNumber },
                        new SqlParameter("bitEmailed", System.Data.SqlDbType.Bit) { Value = intBillTrackingEntitity.IsEmailed },
                        new SqlParameter("bitPrinted", System.Data.SqlDbType.Bit) { Value = intBillTrackingEntitity.IsPrinted },
                        new SqlParameter("dteSystemDate", System.Data.SqlDbType.SmallDateTime) { Value = intBillTrackingEntitity.SystemDate },
                        new SqlParameter("dteIntFromDate", System.Data.SqlDbType.SmallDateTime) { Value = intBillTrackingEntitity.IntFromDate },
                        new SqlParameter("dteIntRunDate", System.Data.SqlDbType.SmallDateTime) { Value = intBillTrackingEntitity.IntRunDate },
                        new SqlParameter("strCustName", System.Data.SqlDbType.NVarChar) { Value = intBillTrackingEntitity.CustName },
                        new SqlParameter("strUserName", System.Data.SqlDbType.NVarChar) { Value = intBillTrackingEntitity.UserName },
                        new SqlParameter("decIntRate", System.Data.SqlDbType.Money) { Value = intBillTrackingEntitity.IntRate },
                        new SqlParameter("decIntSubTotal", System.Data.SqlDbType.Money) { Value = intBillTrackingEntitity.IntSubTotal },
                        new SqlParameter("decIntVAT", System.Data.SqlDbType.Money) { Value = intBillTrackingEntitity.IntVAT },
                        new SqlParameter("decIntTotal", System.Data.SqlDbType.Money) { Value = intBillTrackingEntitity.IntTotal },
                        new SqlParameter("strTaxCode", System.Data.SqlDbType.NVarChar) { Value = intBillTrackingEntitity.TaxCode },
                        new SqlParameter("strPartNumber", System.Data.SqlDbType.NVarChar) { Value = intBillTrackingEntitity.PartNumber },
                        new SqlParameter("bitInvDueDate", System.Data.SqlDbType.Bit) { Value = intBillTrackingEntitity.InvDueDate },
                        new SqlParameter("bitCompoundedInt", System.Data.SqlDbType.Bit) { Value = intBillTrackingEntitity.CompoundedInt },
                        new SqlParameter("bitCustom", System.Data.SqlDbType.Bit) { Value = intBillTrackingEntitity.Custom },
                        CommonGeneric<IntBillTrackingDTEntity>.CreateSqlTableTypePara(intBillTrackingEntitity.IntBillTrackingDTEntityList, sqlEntity, "@tblInterestItem"));

                        _dBContext.Save();

                        // Complete comes after both the procedure and Save, so an exception in
                        // either skips it and the whole update rolls back when the scope is
                        // disposed.
                        transaction.Complete();
                    }
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Custom:
        /// Get full CustomerTransactionId using InvoiceNr
        /// </summary>
        public long GetCustomerTransactionId(string custName, string invoiceNr)
        {
            // Unlike most methods above, this runs outside any TransactionScope; FirstOrDefault
            // gives 0 when no transaction matches the customer and invoice number.
            try
            {
                _dBContext.ProcedureName = "GetCustomerTransactionId";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustName", custName);
                _dBContext.AddParameters("InvoiceNr", invoiceNr);
                return _dBContext.ExecWithStoreProcedure<long>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Custom:
        /// Sums interest item invoices for period date
        /// </summary>
        public decimal GetSumOfAllPeriodIB(string custName, string customerTransactionId, DateTime periodInterestDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetSumOfAllPeriodIB";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustName", custName);
                _dBContext.AddParameters("CustomerTransactionId", customerTransactionId);
                _dBContext.AddParameters("PeriodInterestDate", periodInterestDate);
                // Returns 0 when the procedure returns no row, for example when no interest items
                // fall in the period.
                return _dBContext.ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
