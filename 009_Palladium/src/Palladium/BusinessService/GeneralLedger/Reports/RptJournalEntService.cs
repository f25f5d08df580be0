/*
 * Runs the stored procedures for a journal entry report: an onload list, the main journal query,
 * and a history-year lookup that returns typed rows. Each method uses the inherited _dBContext in
 * the usual order of procedure name, CreateParameters, named parameters, then execute, and passes
 * any failure back to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Palladium.BusinessService.GeneralLedger.Reports;
using Palladium.Model.DBContext;
using System.Data.SqlClient;
using NorreLio.Obberen.Common.Settings;
using Palladium.Entities.GeneralLedger;
using System.Windows.Forms;
using Palladium.Common;
using static Palladium.BusinessService.HelperService.GLEntry;

namespace Palladium.BusinessService.GeneralLedger.Reports
{
    public class RptJournalEntService : BaseService
    {
        public RptJournalEntService() : base(false)
        {
        }

        /// <summary>
        /// Runs SPRptBusinessLogicOnLoaded_1_1 with no parameters.
        /// </summary>
        public DataTable ucRptBusinessLogicOnLoaded_1_1()
        {
            try
            {
                _dBContext.ProcedureName = "SPRptBusinessLogicOnLoaded_1_1";
                _dBContext.CreateParameters();

                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends every selection on every call: three year flags with the year id, a date range, a
        /// journal number range, nine journal type flags, eight JournalEntryType values and a
        /// date-range flag. Nothing is left out when a flag is false. The method name ends in _1_1,
        /// but the procedure it runs is SPRptJournalEntLoadQuery_1.
        /// </summary>
        public DataTable ucRptJournalEntLoadQuery_1_1(
            bool IsOptCurrentYear,
            bool IsOptPreviousYear,
            bool IsOptHistoryYear,
            Guid uidYearID,
            DateTime StartDate,
            DateTime EndDate,
            decimal NudJourStart,
            decimal NudJourEnd,

            bool IsOptALL,
            bool IsOptGeneral,
            bool IsOptInventoryAdj,
            bool IsOptPayments,
            bool IsOptPurchases,
            bool IsOptReceipts,
            bool IsOptRecon,
            bool IsOptSales,
            bool IsOptRecPayJournal,
            JournalEntryType aecjet_General,
            JournalEntryType aecjet_InventoryAdjustments,
            JournalEntryType aecjet_Payments,
            JournalEntryType aecjet_PurchaseInvoices,
            JournalEntryType aecjet_Receipts,
            JournalEntryType aecjet_BankReconEntries,
            JournalEntryType aecjet_SalesInvoices,
            JournalEntryType aecjet_ReceiptPaymentJournal,
            bool IsOptDateRange

            )
        {
            try
            {
                _dBContext.ProcedureName = "SPRptJournalEntLoadQuery_1";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("optCurrentYear_IsChecked", IsOptCurrentYear);
                _dBContext.AddParameters("optPreviousYear_IsChecked", IsOptPreviousYear);
                _dBContext.AddParameters("optHistoryYear_IsChecked", IsOptHistoryYear);
                _dBContext.AddParameters("SQuidYearID", uidYearID);
                _dBContext.AddParameters("SQStart", StartDate);
                _dBContext.AddParameters("SQEnd", EndDate);
                // The journal number bounds arrive as decimal and are sent unchanged.
                _dBContext.AddParameters("SQJourStart", NudJourStart);
                _dBContext.AddParameters("SQJourEnd", NudJourEnd);

                _dBContext.AddParameters("optALL_IsChecked", IsOptALL);
                _dBContext.AddParameters("optGeneral_IsChecked", IsOptGeneral);
                _dBContext.AddParameters("optInventoryAdj_IsChecked", IsOptInventoryAdj);
                _dBContext.AddParameters("optPayments_IsChecked", IsOptPayments);
                _dBContext.AddParameters("optPurchases_IsChecked", IsOptPurchases);
                _dBContext.AddParameters("optReceipts_IsChecked", IsOptReceipts);
                _dBContext.AddParameters("optRecon_IsChecked", IsOptRecon);
                _dBContext.AddParameters("optSales_IsChecked", IsOptSales);
                _dBContext.AddParameters("optRecPayJournal_IsChecked", IsOptRecPayJournal);

                // These values are passed as the enum values themselves, without the int cast the
                // income service applies to its enum arguments.
                _dBContext.AddParameters("aecjet_General", aecjet_General);
                _dBContext.AddParameters("aecjet_InventoryAdjustments", aecjet_InventoryAdjustments);
                _dBContext.AddParameters("aecjet_Payments", aecjet_Payments);
                _dBContext.AddParameters("aecjet_PurchaseInvoices", aecjet_PurchaseInvoices);
                _dBContext.AddParameters("aecjet_Receipts", aecjet_Receipts);
                _dBContext.AddParameters("aecjet_BankReconEntries", aecjet_BankReconEntries);
                _dBContext.AddParameters("aecjet_SalesInvoices", aecjet_SalesInvoices);
                _dBContext.AddParameters("aecjet_ReceiptPaymentJournal", aecjet_ReceiptPaymentJournal);
                _dBContext.AddParameters("optDateRange_IsChecked", IsOptDateRange);

                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads the rows of GetBusinessLogicHistoryYear for one history year as
        /// ComboboxHistoryIncome items.
        /// </summary>
        public IEnumerable<ComboboxHistoryIncome> GetBusinessLogicHistoryYear(String historyYear)
        {
            try
            {
                _dBContext.ProcedureName = "GetBusinessLogicHistoryYear";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("HistoryYear", historyYear);

                // ToList runs the query and reads every row before Save is called, so the caller
                // gets a finished list.
                var data = _dBContext.ExecWithStoreProcedure<ComboboxHistoryIncome>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

                // Save runs after the read and before the return; an exception from it is passed
                // on like any other.
                _dBContext.Save();

                return data;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
