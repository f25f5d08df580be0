using Microsoft.SqlServer.Server;
using Palladium.BusinessService.HelperService;
using Palladium.Common.Enums;
using Palladium.Entities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Palladium.BusinessService.PointOfSale
{
    public partial class POSDashboardService
    {
        // A terminal's own database, when the service was made for one (as POSBOMService keeps it).
        private string _connectionString = string.Empty;

        // Receipt numbering state of the sale being recorded, as SalesHelperService keeps it.
        public bool IsDuplicateReceiptNumber = false;
        public string RecNum;

        // The sale's working lists, as SalesService keeps them.
        private List<InvEntity> InventoryItemList = new List<InvEntity>();
        private List<InvTrackingDTEntity> InvTrackingDTList = new List<InvTrackingDTEntity>();
        private List<InvoiceDocSplitPmtEntity> _invoiceDocSplitPmtList = new List<InvoiceDocSplitPmtEntity>();

        // The receipt's customer transaction rows, and how often a terminal's receipt sync retried.
        private ObservableCollection<CustTransEntity> _customerTransactionTableCollection = new ObservableCollection<CustTransEntity>();
        private int receiptSyncAttampt = 0;

        private MSysVariablesEntity _mSysVariables;

        /// <summary>
        /// The company settings, read when first needed (SalesHelperService reads them when made).
        /// </summary>
        private MSysVariablesEntity _mSysVariablesEntity
        {
            get
            {
                return _mSysVariables ?? (_mSysVariables = new CommonService(_connectionString).GetCompanySetttings(_mSysVariables));
            }
        }

        public POSDashboardService() : base(false)
        {
        }

        /// <summary>
        /// A terminal's service: its own database when the connection string is not empty.
        /// </summary>
        public POSDashboardService(string connectionString) : base(false)
        {
            _connectionString = connectionString;
            if (!string.IsNullOrEmpty(_connectionString))
            {
                _dBContext = new Model.DBContext.DbContext(_connectionString);
            }
        }

        /// <summary>
        /// The terminal's id from TerminalSetup.xml in the user's roaming application data folder,
        /// as ReceiptsService reads it; 0 when there is no such file.
        /// </summary>
        private int GetTerminalId()
        {
            string terminalID = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Palladium\\TerminalSetup.xml";
            if (System.IO.File.Exists(terminalID))
            {
                System.Xml.XmlDocument setupDoc = new System.Xml.XmlDocument();
                setupDoc.Load(terminalID);
                return Convert.ToInt32(setupDoc.DocumentElement.SelectSingleNode("/TerminalSetup/TerminalId").InnerText);
            }
            return 0;
        }

        // The receipt's customer transaction rows go to the procedure as SalesHelperService builds them.
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForCustomerTransaction(ObservableCollection<CustTransEntity> rows)
        {
            return SalesHelperService.CreateSqlDataRecordsForCustomerTransaction(rows);
        }

        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForCustomerTransactionDT(IEnumerable<CustTransDTEntity> rows)
        {
            return SalesHelperService.CreateSqlDataRecordsForCustomerTransactionDT(rows);
        }

        /// <summary>
        /// Saves what the Kenya fiscal device signed for the document, through the procedure the
        /// Zambia details go through: a credit note when the document is not an invoice, the
        /// device's request and response, its invoice number and its control-unit serial.
        /// </summary>
        public string AddEFDInvoiceDetailsKenya(KenyaCountryTransactionHelperEntity kenyaEntity, ReceiptStatusEntity receiptStatusEntity)
        {
            return AddEFDDetails(kenyaEntity.DocNumber, kenyaEntity.IsInvoice, receiptStatusEntity.Request, receiptStatusEntity.Response,
                receiptStatusEntity.InvoiceNum, receiptStatusEntity.SerialNumber);
        }

        /// <summary>
        /// Saves what the Mauritius revenue authority answered for the document, as for Kenya.
        /// </summary>
        public string AddEFDInvoiceDetailsForMauritius(MauritiusCountryTransactionHelperEntity.MauritiusTransactionHelperEntity mauritiusEntity,
            MauritiusCountryTransactionHelperEntity.MRAReceiptStatusEntity receiptStatusEntity)
        {
            return AddEFDDetails(mauritiusEntity.DocNumber, mauritiusEntity.IsInvoice, receiptStatusEntity.Request, receiptStatusEntity.Response,
                receiptStatusEntity.InvoiceNum, null);
        }

        private string AddEFDDetails(string docNumber, bool isInvoice, string request, string response, string receiptNumber, string sdcId)
        {
            _dBContext.ProcedureName = "AddEFDInvoiceDetails";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("InvoiceDoc", docNumber);
            _dBContext.AddParameters("TransactionType", (int)(isInvoice ? EFDTransactionType.Normal : EFDTransactionType.CreditNote));
            _dBContext.AddParameters("RequestData", request ?? (object)DBNull.Value);
            _dBContext.AddParameters("ResponseData", response ?? (object)DBNull.Value);
            _dBContext.AddParameters("RcptNo", receiptNumber ?? (object)DBNull.Value);
            _dBContext.AddParameters("StrsdcId", sdcId ?? (object)DBNull.Value);
            _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();
            return "Done";
        }
    }
}
