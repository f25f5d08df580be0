/*
 * Fetches the two result sets of the original purchase documents report from SP_RptOrigInvSetP and
 * SP_RptOrigInvSetPDT. Each is run for a date range, a module string and a document-date option.
 * The P call also sends the BPTools mode flag and the user name, and the PDT call does not. Both
 * run on the context inherited from BaseService in the usual order of name, parameters and
 * execute.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;

namespace Palladium.BusinessService.AccountPayable.Reports
{
    public class RptOriginalPurchaseDocumentsService : BaseService
    {

        /// <summary>
        /// RptOrigInvSetP load
        /// </summary>
        /// <returns>IEnumerable of RptOrigInvSetP to return</returns>
        public IEnumerable<RptOriginalPurchaseDocumentsEntity> SP_RptOrigInvSetP(DateTime SQStart, DateTime SQEnd, string SQModules, Boolean blnoptDocDate, Boolean blnBPToolsMode, string SQUserName)
        {
            try
            {
                this._dBContext.ProcedureName = "SP_RptOrigInvSetP";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQStart", SQStart);
                _dBContext.AddParameters("SQEnd", SQEnd);
                _dBContext.AddParameters("SQModules", SQModules);
                // blnoptDocDate is sent as given, and its effect is decided inside the procedure.
                _dBContext.AddParameters("blnoptDocDate", blnoptDocDate);
                // Here the mode flag comes from the caller, not from SystemVariables as in some
                // other report services.
                _dBContext.AddParameters("blnBPToolsMode", blnBPToolsMode);
                _dBContext.AddParameters("SQUserName", SQUserName);

                return this._dBContext.ExecWithStoreProcedure<RptOriginalPurchaseDocumentsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// PDT report load
        /// </summary>
        /// <returns>IEnumerable of PDT report to return</returns>
        public IEnumerable<RptOriginalPurchaseDocumentsPDTEntity> SP_RptOrigInvSetPDT(DateTime SQStart, DateTime SQEnd, string SQModules, Boolean blnoptDocDate)
        {
            try
            {
                this._dBContext.ProcedureName = "SP_RptOrigInvSetPDT";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQStart", SQStart);
                _dBContext.AddParameters("SQEnd", SQEnd);
                _dBContext.AddParameters("SQModules", SQModules);
                _dBContext.AddParameters("blnoptDocDate", blnoptDocDate);

                // Rows map onto the separate PDT entity type, so the two result sets cannot share
                // one list.
                return this._dBContext.ExecWithStoreProcedure<RptOriginalPurchaseDocumentsPDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
