/*
 * Manages payment terms for the control panel. It counts and pages terms through stored
 * procedures, lists every term by projecting tblTerm rows into TermEntity, and adds, edits and
 * deletes terms. Each stored-procedure call runs the same steps on the shared _dBContext: set
 * ProcedureName, call CreateParameters, add named parameters, then execute with
 * GetExecuteSqlCommand and the parameter array. Add and edit first run TermSet with the
 * AR-receipts flag and the entity's default customer and vendor flags, then write the term itself.
 * Both steps run inside one TransactionScope, so they commit together only when Complete is
 * reached.
 */
using Palladium.Entities;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Transactions;


namespace Palladium.BusinessService.ControlPanel
{
    /// <summary>
    /// Holds no state of its own. Every method goes through the _dBContext inherited from
    /// BaseService, and each call overwrites that context's procedure name and parameters.
    /// </summary>
    public class TermService : BaseService
    {
        public TermService() : base(false)
        {
        }

        public int GetCompanyTermsCount()
        {
            try
            {
                _dBContext.ProcedureName = "GetCompanyTermsCount";
                _dBContext.CreateParameters();
                // The procedure's result is read as a sequence of int and only the first value is
                // used, so an empty result gives 0.
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public IEnumerable<TermEntity> GetCompanyTermList(int pageNumber, int pageSize)
        {
            try
            {
                // The scope wraps a read. ToList runs inside it, so every row is fetched before
                // Complete and disposal.
                using (var _trans = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetCompanyTermList";
                    _dBContext.CreateParameters();
                    // Page number and size go straight to the procedure, which does the paging. No
                    // range check is made here, so 0 or negative values reach it unchanged.
                    _dBContext.AddParameters("PageNumber", (object)pageNumber ?? DBNull.Value);
                    _dBContext.AddParameters("PageSize", (object)pageSize ?? DBNull.Value);
                    var termLinstQuery = _dBContext.ExecWithStoreProcedure<TermEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                    _dBContext.Save();
                    _trans.Complete();
                    return termLinstQuery;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<TermEntity> GetAllTerms()
        {
            try
            {
                // Maps each tblTerm column to the TermEntity property of the same name without its
                // type prefix, for example strTerm to Term and bitCOD to COD.
                var lstTerms = _dBContext.Repository<tblTerm>().Table().Select(term => new TermEntity()
                {
                    Term = term.strTerm,
                    AllowedIn = term.intAllowedIn,
                    NetDue = term.intNetDue,
                    NetCalcBy = term.intNetCalcBy,
                    SettleDisc = term.decSettleDisc,
                    SettleDays = term.intSettleDays,
                    SettleCalcBy = term.intSettleCalcBy,
                    StatCalculated = term.intStatCalculated,
                    COD = term.bitCOD,
                    DefCustomers = term.bitDefCustomers,
                    DefVendors = term.bitDefVendors,
                    TermType = term.intTermType,
                    CalCalcBy = term.intCalCalcBy,
                    ISMonths = term.intISMonths,
                    IsHP = term.bitIsHP
                })
                    .OrderBy(j => j.Term);
                // Returned without ToList, so the query runs only when the caller enumerates it.
                // The surrounding try covers building the query, not reading the rows.
                return lstTerms;
            }
            catch (Exception)
            {
                throw;
            }
        }
        public bool GetARReciptsOnSalesOrder()
        {
            try
            {
                // Reads the flag from the first row of tblCoOpt with no ordering. If the table has
                // no rows, FirstOrDefault gives false.
                return _dBContext.Repository<tblCoOpt>().Table().Select(d => d.bitARReceiptsOnSalesOrder).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Reports a duplicate by returning the string "Term is already in use" instead of
        /// throwing, and returns "Done" on success. Other errors are rethrown.
        /// </summary>
        public string AddTerm(TermEntity termEntity, bool IsARReciptsOnSalesOrder)
        {
            try
            {
                // Exact match on strTerm, done before the transaction opens. For example, adding
                // "N30" when a row with strTerm "N30" exists returns the message and never runs
                // TermSet or the insert.
                if((_dBContext.Repository<tblTerm>().Table().Where(a => a.strTerm == termEntity.Term)).ToList().Count > 0)
                {
                    return "Term is already in use";
                }
                using (var _trans = new TransactionScope())
                {

                    // TermSet receives only the three flags, not the term name.
                    _dBContext.ProcedureName = "TermSet";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("IsARReciptsOnSalesOrder", IsARReciptsOnSalesOrder);
                    _dBContext.AddParameters("IsDefCustomers", termEntity.DefCustomers);
                    _dBContext.AddParameters("IsDefVendors", termEntity.DefVendors);

                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();

                    // Built from the same fields that GetAllTerms reads back, so a term added here
                    // lists with the same values.
                    var entity = new tblTerm
                    {
                        strTerm = termEntity.Term,
                        intAllowedIn = termEntity.AllowedIn,
                        intNetDue = termEntity.NetDue,
                        intNetCalcBy = termEntity.NetCalcBy,
                        decSettleDisc = termEntity.SettleDisc,
                        intSettleDays = termEntity.SettleDays,
                        intSettleCalcBy = termEntity.SettleCalcBy,
                        intStatCalculated = termEntity.StatCalculated,
                        bitCOD = termEntity.COD,
                        bitDefCustomers = termEntity.DefCustomers,
                        bitDefVendors = termEntity.DefVendors,
                        intTermType = termEntity.TermType,
                        intCalCalcBy = termEntity.CalCalcBy,
                        intISMonths = termEntity.ISMonths,
                        bitIsHP = termEntity.IsHP
                    };
                    _dBContext.Repository<tblTerm>().Insert(entity);
                    _dBContext.Save();
                    // Complete is reached only if both TermSet and the insert succeed. An
                    // exception leaves the scope uncompleted, and its enlisted work is rolled back
                    // when the scope is disposed.
                    _trans.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Unlike AddTerm, no existence check is made. The term name reaches the database only as
        /// the strTerm parameter of TermUpdate.
        /// </summary>
        public string EditTerm(TermEntity termEntity, bool IsARReciptsOnSalesOrder)
        {
            try
            {
                using (var _trans = new TransactionScope())
                {
                    _dBContext.ProcedureName = "TermSet";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("IsARReciptsOnSalesOrder", IsARReciptsOnSalesOrder);
                    _dBContext.AddParameters("IsDefCustomers", termEntity.DefCustomers);
                    _dBContext.AddParameters("IsDefVendors", termEntity.DefVendors);

                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                    _dBContext.Save();
                    // CreateParameters is called again before TermUpdate's fifteen values are
                    // added, so the list is rebuilt for the second procedure.
                    _dBContext.ProcedureName = "TermUpdate";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("strTerm", termEntity.Term);
                    _dBContext.AddParameters("intAllowedIn", termEntity.AllowedIn);
                    _dBContext.AddParameters("intNetDue", termEntity.NetDue);
                    _dBContext.AddParameters("intNetCalcBy", termEntity.NetCalcBy);
                    _dBContext.AddParameters("decSettleDisc", termEntity.SettleDisc);
                    _dBContext.AddParameters("intSettleDays", termEntity.SettleDays);
                    _dBContext.AddParameters("intSettleCalcBy", termEntity.SettleCalcBy);
                    _dBContext.AddParameters("intStatCalculated", termEntity.StatCalculated);
                    _dBContext.AddParameters("bitCOD", termEntity.COD);
                    _dBContext.AddParameters("bitDefCustomers", termEntity.DefCustomers);
                    _dBContext.AddParameters("bitDefVendors", termEntity.DefVendors);
                    _dBContext.AddParameters("intTermType", termEntity.TermType);
                    _dBContext.AddParameters("intCalCalcBy", termEntity.CalCalcBy);
                    _dBContext.AddParameters("intISMonths", termEntity.ISMonths);
                    _dBContext.AddParameters("bitIsHP", termEntity.IsHP);

                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                    _dBContext.Save();
                    _trans.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Not wrapped in a transaction or a try. It looks the term up by key first and returns
        /// false when no row exists; otherwise it deletes by the same key, saves and returns true.
        /// </summary>
        public bool DeleteTerm(string term)
        {
            bool result = false;
            var entity = _dBContext.Repository<tblTerm>().GetByID(term);

            if (entity != null)
            {
                // Deletes by key value rather than by passing the entity loaded above.
                _dBContext.Repository<tblTerm>().Delete(term);
                result = true;
                _dBContext.Save();
            }
            else
            {
                return result;

            }
            return result;
        }
    }
}
