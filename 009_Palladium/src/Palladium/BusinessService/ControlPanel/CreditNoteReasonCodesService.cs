/*
 * Maintains credit note reason codes, each with a numeric ID, a code, a description and an
 * inactive flag. Reads go through the repository for tblCreditNoteReason, either as a projected
 * list sorted by code or as one row looked up by code. Inserts and updates first check the code
 * against existing rows. They then call the CreditNoteReasonInsert or CreditNoteReasonUpdate
 * stored procedure inside a transaction, and return a message string instead of throwing on a
 * duplicate. Deletion looks the row up by code and reports through a boolean whether anything was
 * removed.
 */
namespace Palladium.BusinessService.ControlPanel
{
    #region NameSpaces
    using Palladium.Entities;
    using Palladium.Model;
    using System;

    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Data.Entity;
    using System.Transactions;

    #endregion NameSpaces

    public class CreditNoteReasonCodesService : BaseService
    {
        #region Constructor
        public CreditNoteReasonCodesService()
            : base(false)
        {

        }
        #endregion

        #region ***Methods


        #region GetAllCreditNoteReasonCodes
        /// <summary>
        /// GetAllCreditNoteReasonCodes
        /// </summary>
        /// <returns>IEnumerable<CreditNoteReasonCodesEntity/></returns>
        public IEnumerable<CreditNoteReasonCodesEntity> GetAllCreditNoteReasonCodes()
        {
            try
            {
                // The read runs at ReadUncommitted, so it takes no shared locks and may see rows
                // that other transactions have not yet committed.
                var transactionOptions = new TransactionOptions();
                transactionOptions.IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted;
                using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required, transactionOptions))
                {
                    // Each table row is projected onto a CreditNoteReasonCodesEntity with the same
                    // four values, and the result is ordered by CNReasonCode ascending, so codes
                    // "A1" and "B2" come back in that order whatever their IDs.
                    var CreditNoteReasonCodes = _dBContext.Repository<tblCreditNoteReason>().Table().Select(creditnotereason => new CreditNoteReasonCodesEntity()
                    {
                        ID = creditnotereason.lngID,
                        CNReasonCode = creditnotereason.strCNReasonCode,
                        CNReasonDesc = creditnotereason.strCNReasonDesc,
                        Inactive = creditnotereason.bitInactive
                    }).OrderBy(j => j.CNReasonCode);
                    scope.Complete();
                    return CreditNoteReasonCodes;
                }
            }
            catch
            {
                throw;
            }
        }
        #endregion

        #region GetCreditNoteReasonCode
        /// <summary>
        /// Gets the creditnotereasoncodes.
        /// </summary>
        /// <param name="creditNoteReasonCode">The creditNoteReason code.</param>
        /// <returns>CreditNoteReasonCodesEntity/></returns>
        public CreditNoteReasonCodesEntity GetCreditNoteReasonCode(string creditNoteReasonCode)
        {
            var CreditNoteReasonCodesEntity = new CreditNoteReasonCodesEntity();
            // The lookup key is the code string passed in, and the four columns are copied into a
            // fresh entity.
            var creditNoteReason = _dBContext.Repository<tblCreditNoteReason>().GetByID(creditNoteReasonCode);

            CreditNoteReasonCodesEntity.ID = creditNoteReason.lngID;
            CreditNoteReasonCodesEntity.CNReasonCode = creditNoteReason.strCNReasonCode;
            CreditNoteReasonCodesEntity.CNReasonDesc = creditNoteReason.strCNReasonDesc;
            CreditNoteReasonCodesEntity.Inactive = creditNoteReason.bitInactive;
           
            return CreditNoteReasonCodesEntity;
        }

        #endregion

        #region Add

        /// <summary>
        /// AddCreditNoteReasonCode
        /// </summary>
        /// <param name="creditNoteReasonEntity">The creditNoteReason entity</param>
        /// <returns>Result message</returns>
        public string AddCreditNoteReasonCode(CreditNoteReasonCodesEntity creditNoteReasonEntity)
        {
            try
            {
                // Rejects any code already present in the table, whether active or inactive. For
                // example, adding "DMG" when a row with "DMG" exists returns the message below,
                // and no insert is run.
                if (_dBContext.Repository<tblCreditNoteReason>().Table().Where(creditnotereason => creditnotereason.strCNReasonCode == creditNoteReasonEntity.CNReasonCode).ToList().Count > 0)
                {
                    // Callers tell outcomes apart by the returned text: this message for a
                    // duplicate, "Done" for success, and an exception for any other failure.
                    return "CreditNoteReasonCode is already in use";
                }


                using (TransactionScope scope = new TransactionScope())
                {
                    // The insert passes code, description and inactive flag; no ID is supplied
                    // here.
                    _dBContext.ProcedureName = "CreditNoteReasonInsert";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("strCNReasonCode", creditNoteReasonEntity.CNReasonCode);
                    _dBContext.AddParameters("strCNReasonDesc", creditNoteReasonEntity.CNReasonDesc);
                    _dBContext.AddParameters("bitInactive", creditNoteReasonEntity.Inactive);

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

        #endregion

        #region Edit

        public string EditCreditNoteReasonCode(CreditNoteReasonCodesEntity creditNoteReasonEntity)
        {
            try
            {
                // Rows with the same ID are excluded, so a record may keep its own code. Editing
                // ID 5 while it still holds "DMG" is allowed, but if ID 7 already holds "DMG" the
                // edit is refused.
                if (_dBContext.Repository<tblCreditNoteReason>().Table().Where(creditnotereason => creditnotereason.strCNReasonCode == creditNoteReasonEntity.CNReasonCode && creditnotereason.lngID != creditNoteReasonEntity.ID).ToList().Count > 0)
                {
                    return "CreditNoteReasonCode is already in use";
                }

                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "CreditNoteReasonUpdate";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("strCNReasonCode", creditNoteReasonEntity.CNReasonCode);
                    _dBContext.AddParameters("strCNReasonDesc", creditNoteReasonEntity.CNReasonDesc);
                    _dBContext.AddParameters("bitInactive", creditNoteReasonEntity.Inactive);
                    // The update adds lngID to the three fields used by the insert, identifying
                    // which row to change.
                    _dBContext.AddParameters("lngID", creditNoteReasonEntity.ID);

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

        #endregion


        #region Delete

        public bool DeleteCreditNoteReasonCode(string creditNoteReasonCode)
        {
            bool deleted = false;
            // The row is looked up by code first; only when it exists is it deleted and saved, and
            // the result becomes true. A missing code returns false without touching the database
            // further.
            if (_dBContext.Repository<tblCreditNoteReason>().GetByID(creditNoteReasonCode) != null)
            {
                _dBContext.Repository<tblCreditNoteReason>().Delete(creditNoteReasonCode);
                deleted = true;
                _dBContext.Save();
            }
            else
            {
                return deleted;
            }
            return deleted;

        }
        #endregion

        #endregion
    }
}
