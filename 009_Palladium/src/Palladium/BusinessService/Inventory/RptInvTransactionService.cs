/*
 * Feeds an inventory transaction report. rptInvTranGird fills the selection grid from a search
 * text and option flags. The detail and summary methods then fetch report rows for the given
 * account set, GL number, category or part number over a date range. Each method runs one stored
 * procedure with the same name as the method on the _dBContext inherited from BaseService, setting
 * the name and parameters on that shared context first. There is no connection-string constructor,
 * and dates go as DateTime values rather than formatted text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Model.DBContext;
using Palladium.Entities;
using Palladium.Entities.Inventory;

namespace Palladium.BusinessService.Inventory
{
    public class RptInvTransactionService : BaseService
    {
        /// <summary>
        /// No context is created here; every method uses the _dBContext that BaseService provides.
        /// </summary>
        public RptInvTransactionService() : base(false)
        {
        }

        /// <summary>
        /// Each argument is added under its own name, and the grid rows come back as the procedure
        /// yields them.
        /// </summary>
        public IEnumerable <RptInvTransactionsGridEntity> rptInvTranGird(string txtSearch, bool optAcctSets,bool chkInactiveItems, bool optAssets, bool optCategory, bool blnBPToolsMode, bool optItem, bool PL_InvSortDescription, bool optService, bool optAll, string SQUserName)
        {
            try
            {
                this._dBContext.ProcedureName = "rptInvTranGird";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("txtSearch", txtSearch);
                this._dBContext.AddParameters("optAcctSets", optAcctSets);
                this._dBContext.AddParameters("chkInactiveItems", chkInactiveItems);
                this._dBContext.AddParameters("optAssets", optAssets);
                this._dBContext.AddParameters("optCategory", optCategory);
                this._dBContext.AddParameters("blnBPToolsMode", blnBPToolsMode);
                this._dBContext.AddParameters("optItem", optItem);
                this._dBContext.AddParameters("PL_InvSortDescription", PL_InvSortDescription);
                this._dBContext.AddParameters("optService", optService);
                this._dBContext.AddParameters("optAll", optAll);
                this._dBContext.AddParameters("SQUserName", SQUserName);
                return this._dBContext.ExecWithStoreProcedure<RptInvTransactionsGridEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The string inputs carry the account set, GL number, category and part number beside
        /// their opt flags; blnDTItemExists is the one input the summary method lacks.
        /// </summary>
        public IEnumerable<RptInvTransactionReportDetailEntity> rptInvTransactionReporDetails(bool optAcctSets, string SQAcctSet, bool optActiveItems, bool PL_InvSortDescription, bool optAssets, string SQGLNumber, bool optInactiveItems, bool optCategory, string SQCategory, string SQPartNumber, bool optItem, bool optService, bool optAll, bool blnDTItemExists, DateTime SQStart, DateTime SQEnd)
        {
            try
            {
                this._dBContext.ProcedureName = "rptInvTransactionReporDetails";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("optAcctSets", optAcctSets);
                this._dBContext.AddParameters("SQAcctSet", SQAcctSet);
                this._dBContext.AddParameters("optActiveItems", optActiveItems);
                this._dBContext.AddParameters("PL_InvSortDescription", PL_InvSortDescription);
                this._dBContext.AddParameters("optAssets", optAssets);
                this._dBContext.AddParameters("SQGLNumber", SQGLNumber);
                this._dBContext.AddParameters("optInactiveItems", optInactiveItems);
                this._dBContext.AddParameters("optCategory", optCategory);
                this._dBContext.AddParameters("SQCategory", SQCategory);
                this._dBContext.AddParameters("SQPartNumber", SQPartNumber);
                this._dBContext.AddParameters("optItem", optItem);
                this._dBContext.AddParameters("optService", optService);
                this._dBContext.AddParameters("optAll", optAll);
                this._dBContext.AddParameters("blnDTItemExists", blnDTItemExists);
                // The dates are added as DateTime values, time of day included, not as text.
                this._dBContext.AddParameters("SQStart", SQStart);
                this._dBContext.AddParameters("SQEnd", SQEnd);
                return this._dBContext.ExecWithStoreProcedure<RptInvTransactionReportDetailEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Takes the same filters and date range as the detail method, minus blnDTItemExists, and
        /// maps rows to the summary entity.
        /// </summary>
        public IEnumerable<RptInvTransactionsReportSummaryEntity> rptInvTransactionReportSummary(bool optAcctSets, string SQAcctSet, bool optActiveItems, bool PL_InvSortDescription, bool optAssets, string SQGLNumber, bool optInactiveItems, bool optCategory, string SQCategory, string SQPartNumber, bool optItem, bool optService, bool optAll, DateTime SQStart, DateTime SQEnd)
        {
            try
            {
                this._dBContext.ProcedureName = "rptInvTransactionReportSummary";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("optAcctSets", optAcctSets);
                this._dBContext.AddParameters("SQAcctSet", SQAcctSet);
                this._dBContext.AddParameters("optActiveItems", optActiveItems);
                this._dBContext.AddParameters("PL_InvSortDescription", PL_InvSortDescription);
                this._dBContext.AddParameters("optAssets", optAssets);
                this._dBContext.AddParameters("SQGLNumber", SQGLNumber);
                this._dBContext.AddParameters("optInactiveItems", optInactiveItems);
                this._dBContext.AddParameters("optCategory", optCategory);
                this._dBContext.AddParameters("SQCategory", SQCategory);
                this._dBContext.AddParameters("SQPartNumber", SQPartNumber);
                this._dBContext.AddParameters("optItem", optItem);
                this._dBContext.AddParameters("optService", optService);
                this._dBContext.AddParameters("optAll", optAll);
                this._dBContext.AddParameters("SQStart", SQStart);
                this._dBContext.AddParameters("SQEnd", SQEnd);
                return this._dBContext.ExecWithStoreProcedure<RptInvTransactionsReportSummaryEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
