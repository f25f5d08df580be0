namespace Palladium.BusinessService.AccountsReceivable
{
    using Model;
    using System;
    using System.Linq;
    using System.Data;
    using System.Data.SqlClient;
    using Entities;
    using Entities.CommonEntity;
    using Common.Shared;
    using Common.Enums;
    using Common.Helpers;
    using System.Collections.Generic;
    using BusinessService.HelperService;
    using BusinessService.ControlPanel;
    using BusinessService.CRM;

    public partial class SalesService : BaseService
    {
        private string originalConvertingDocumentNumber = string.Empty;
        private int daCount = -1;
        /// <summary>
        /// Static, so one value is shared by every SalesService instance and thread.
        /// </summary>
        public static decimal totalPmt = decimal.Zero;
        private bool _isProjNotAllocAllInvoiceConvert = false;

        #region Private Fields
        private List<InvEntity> InventoryItemList = new List<InvEntity>();
        private List<InvTrackingDTEntity> InvTrackingDTList = new List<InvTrackingDTEntity>();
        private readonly List<InvExtEntity> InvExtList = new List<InvExtEntity>();
        private MSysVariablesEntity _mSysVariablesEntity;
        private readonly ContractBillingService _contractBillingService = null;
        private List<String> _docNumbers = new List<string>();
        private readonly List<InvoiceDocSplitPmtEntity> _invoiceDocSplitPmtList = new List<InvoiceDocSplitPmtEntity>();
        private GLEntryHelperEntity _glHelper = new GLEntryHelperEntity();
        private readonly SalesHelperService _salesHelperService = new SalesHelperService();
        private readonly Palladium.BusinessService.ControlPanel.FormsSetsService _FormsSetsService;
        private readonly CommonService _commonService = new CommonService("", false);
        private readonly DataIntegrityService _dataIntegrityService = new DataIntegrityService();
        private readonly CommonService _objCommonService = new CommonService("", false);
        private readonly CRMActivityService _cRMActivityService = new CRMActivityService();
        private string dADocNumber = string.Empty;
        #endregion

        #region [Constructor]

        public SalesService()
            : base(false)
        {
            // Company settings are read once, when the service is created, and kept in
            // _mSysVariablesEntity.
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
            _contractBillingService = new ContractBillingService();
            _FormsSetsService = new Palladium.BusinessService.ControlPanel.FormsSetsService();
        }
        #endregion

        #region Public Methods (Sales App Start)

        /// <summary>
        /// This method take no parameter, and will call to tblRecords for get next doc number
        /// </summary>
        public LastIDEntity GetNextDocNumbersSales()
        {
            try
            {
                // Returns null when the procedure returns no row.
                return _dBContext.ExecWithStoreProcedure<LastIDEntity>("NextDocNumbersSales").FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This method will retrieve complete status type data from tblStatusType
        /// </summary>
        public IEnumerable<string> GetStatusTypeCode()
        {
            try
            {
                // The query runs only when the caller enumerates the result, so database errors
                // surface there, outside this try. Only active codes are returned, ordered by
                // code.
                return _dBContext.Repository<tblStatusType>().Table().Where(a => a.bitInactive == false).OrderBy(a => a.strStatusTypeCode).Select(a => a.strStatusTypeCode);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This method will retrieve complete credit not reason from tblCreditNoteReason
        /// </summary>
        public IEnumerable<string> GetCreditNoteReasons()
        {
            try
            {
                // Deferred like the status codes: only active reasons, ordered by code, read when
                // enumerated.
                return _dBContext.Repository<tblCreditNoteReason>().Table().Where(a => a.bitInactive == false).OrderBy(a => a.strCNReasonCode).Select(a => a.strCNReasonCode);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This method will retrieve default salesperson and department by calling stored proc
        /// </summary>
        public CoOptEntity GetDefaultSalesPersonAndDepartment()
        {
            try
            {
                List<SqlParameter> parameters = new List<SqlParameter>();                
                // The parameter list is empty. Returns the first row, or null.
                return ADONetOperations.ConvertToList<CoOptEntity>(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetDefaultNotes", parameters)).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This method will retrieve complete saleperson data from tblSalesPerson
        /// </summary>
        public IEnumerable<String> GetSalesPersons()
        {
            try
            {
                // Inactive salespeople and workshop technicians are left out, and the query runs
                // when the caller enumerates.
                return _dBContext.Repository<tblSalesPerson>().Table().Where(a => a.bitInactive == false && a.bitIsWorkshopTechnician == false).OrderBy(a => a.strSalesName).Select(a => a.strSalesName);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// GetCustomerDeliveryMethods() -> This method is used to get data from the tblDeliveryMethod table.
        /// </summary>
        public IEnumerable<String> GetCustomerDeliveryMethods()
        {
            try
            {
                // Deferred like the status codes: only active delivery methods, ordered by code.
                return _dBContext.Repository<tblDeliveryMethod>().Table().Where(a => a.bitInactive == false).OrderBy(a => a.strDelMethodCode).Select(a => a.strDelMethodCode);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This method will retrieve SalesPersons for Picked Doc Number and call stored proc
        /// </summary>
        /// <param name="pickedDocNumber"></param>
        public string GetSalesPersonsFromInvoiceDoc(string pickedDocNumber)
        {
            try
            {
                // The procedure name and parameters are stored on the shared context. The steps
                // must run in this order (name, CreateParameters, AddParameters, execute), and two
                // calls on one instance must not overlap.
                _dBContext.ProcedureName = "GetSalesPersonsFromInvoiceDoc";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PickedDocNumber", pickedDocNumber);
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This method will retrieve order document data for the existing sales order or quotation number
        /// </summary>
        /// <param name="existingSOSQNumber"></param>
        public IEnumerable<OrderDocEntity> GetOrderDocument(string existingSOSQNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetOrderDocument";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ExistingSOSQNumber", existingSOSQNumber);
                return _dBContext.ExecWithStoreProcedure<OrderDocEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This method will retrieve serial no types from tblInvSerialType and check condition with passing type of transaction
        /// </summary>
        /// <param name="transactionType"></param>
        public int GetSerialLotTypes(ARSalesType transactionType)
        {
            try
            {
                switch (transactionType)
                {
                    case ARSalesType.SalesOrder:
                    case ARSalesType.Layby:
                    case ARSalesType.DebitNote:
                        // Sales orders, laybys and debit notes count only serial types that have a
                        // dimension, and every other type counts all rows. Rows are counted, not
                        // distinct codes.
                        return _dBContext.Repository<tblInvSerialType>().Table().Where(a => a.bitDimensionExist == true).Select(a => a.strInvSerialType).Count();
                    default:
                        return _dBContext.Repository<tblInvSerialType>().Table().Select(a => a.strInvSerialType).Count();

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This method will retreive customer name and call stored proc
        /// </summary>
        /// <param name="customerName"></param>
        public int GetCustomerName(string customerName)
        {
            try
            {
                _dBContext.ProcedureName = "GetCustomerNameSales";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerName", customerName);
                // With no row the result is 0.
                return _dBContext.ExecWithStoreProcedure<Int32>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This method will retrieve minimum customer date by calling stored proc
        /// </summary>
        /// <param name="customerName"></param>
        public DateTime GetMinCustomerDate(string customerName)
        {
            try
            {
                _dBContext.ProcedureName = "GetMinCustomerDateSales";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerName", customerName);
                // With no row the result is DateTime.MinValue.
                return _dBContext.ExecWithStoreProcedure<DateTime>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string GetUserCenterID(string customerName)
        {
            try
            {
                // Returns the first matching customer's center ID as text, or null when none
                // matches.
                return _dBContext.Repository<tblCustomerCenter>().Table().Where(a => a.strCustName == customerName).Select(a => a.uidCenterID.ToString()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This method will retreive term details for the selected term
        /// </summary>
        /// <param name="selectedTerm"></param>
        public TermEntity GetISTerm(string selectedTerm)
        {
            List<SqlParameter> parameters = new List<SqlParameter>()
             {
                  new SqlParameter() { ParameterName = "Term", Value = selectedTerm },
             };
            // There is no try here, so exceptions propagate as thrown. Returns the first row, or
            // null.
            return ADONetOperations.ConvertToList<TermEntity>(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetCustomerTermBasedonCustomerName", parameters)).FirstOrDefault();
        }

        /// <summary>
        /// This method will retreive customer ISCatSettings and call stored proc
        /// </summary>
        /// <param name="customerName"></param>
        public SalesRetrieveCatSettingsEntity GetISCatSettings(string customerName)
        {
            try
            {
                _dBContext.ProcedureName = "GetISCatSetting";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerName", customerName);
                return _dBContext.ExecWithStoreProcedure<SalesRetrieveCatSettingsEntity>
                    (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This method will retreive distinct term for currency change from tblCustomer
        /// </summary>
        /// <param name="customerName"></param>
        public string GetDistinctTerm(string customerName)
        {
            try
            {
                // Returns the first matching customer's term, or null when none matches.
                return _dBContext.Repository<tblCustomer>().Table().Where(t => t.strCustName == customerName).Select(t => t.strTerm).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This method will retreive distinct Saleperson for currency change tblCustomerSales
        /// </summary>
        /// <param name="customerName"></param>
        public string GetCustomerSalesPersons(string customerName)
        {
            try
            {
                // Returns the first matching salesperson, or null when none matches.
                return _dBContext.Repository<tblCustomerSale>().Table().Where(t => t.strCustName == customerName).Select(t => t.strSalesName).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This method will retreive ERP information by calling stored proc
        /// </summary>
        public POSOptEntity GetERPInformation()
        {
            try
            {
                // No parameters are passed. Returns the first row, or null.
                return ADONetOperations.ConvertToList<POSOptEntity>(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetERPInformation", null)).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This method will update customer info on the basis of customer name and call to stored proc
        /// </summary>
        /// <param name="creditLimit"></param>
        public string UpdateCustomerInfo(decimal creditLimit, string[][] customerData, string customerName)
        {
            try
            {
                // customerData must have a row at index 1 with at least 11 entries, or an
                // IndexOutOfRangeException is rethrown from the catch.
                _dBContext.ProcedureName = "UpdateCustomerInfo";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CreditLimit", creditLimit);
                // BalDue is zero when column 9 of row 1 is empty. Otherwise column 4 of row 1 is
                // parsed with the current culture and rounded to two places using banker's
                // rounding, so "12.345" gives 12.34 and "12.355" gives 12.36. Text that is not a
                // number throws FormatException, which is rethrown below.
                _dBContext.AddParameters("BalDue", customerData[1][9] == string.Empty ? Math.Round(default(decimal), 2) : Math.Round(Convert.ToDecimal(customerData[1][4]), 2));
                // Only the exact, case-sensitive text "Active" keeps the customer active. Any
                // other value, including "active" or null, sends 1.
                _dBContext.AddParameters("BitInactive", customerData[1][10] == "Active" ? 0 : 1);
                _dBContext.AddParameters("CustomerName", customerName);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                // "Done" is returned only once the procedure has run without throwing. Callers get
                // no affected-row count.
                return "Done";
            }
            catch (Exception ex)
            {
                // The checks run in this order and the first match wins. Both URL messages map to
                // SetCorrectURL, and any other failure is rethrown unchanged.
                if (ex.Message.Contains(ExceptionMessage.HTTPstatusNotFoundMessage))
                {
                    throw new InvalidUserOperationException(ExceptionMessage.SetCorrectURL);
                }
                else if (ex.Message.Contains(ExceptionMessage.RemoteNameNotResolved))
                {
                    throw new InvalidUserOperationException(ExceptionMessage.SetCorrectURL);
                }
                else if (ex.Message.Contains(ExceptionMessage.InvalidCredentials))
                {
                    throw new InvalidUserOperationException(ExceptionMessage.InvalidUsernamePassword);
                }
                else
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// This method will retreive inventory information by calling stored proc
        /// </summary>
        /// <param name="number"></param>
        public SalesInventoryEntity GetInvInformation(string number, string customerPrice, string barCode, DateTime docDate, string unit)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvInformation";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", number);
                _dBContext.AddParameters("PriceList", customerPrice);
                _dBContext.AddParameters("BarCode", barCode);
                _dBContext.AddParameters("DocDate", docDate);
                _dBContext.AddParameters("Unit", unit);
                // Returns the first row, or null when the part or bar code gives none.
                return _dBContext.ExecWithStoreProcedure<SalesInventoryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Customer Location address details based on Location Name and Customer Name
        /// </summary>
        /// <param name="customerNumber">customerNumber</param>
        /// <param name="locationName">locationName</param>
        /// <returns>Customer Location address details</returns>
        public CustomerLocEntity GetCustomerDeliveryLocation(string customerNumber, string locationName)
        {
            try
            {
                _dBContext.ProcedureName = "GetCustomerDeliveryLocation";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustID", customerNumber);
                _dBContext.AddParameters("LocationName", locationName);
                // Returns the first row, or null when the location is not found.
                return _dBContext.ExecWithStoreProcedure<CustomerLocEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This method will retrieve image count from tblInvImg on the basis of part number
        /// </summary>
        /// <param name="part"></param>
        public int GetImageCount(string part)
        {
            try
            {
                // Returns 0 when the part has no images.
                return _dBContext.Repository<tblInvImg>().Table().Count(p => p.strPartNumber == part);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This method will retrieve images from tblInvImg on the basis of part CSV, this is added for ASL speed performance better
        /// </summary>
        /// <param name="partNumbersCSV">CSV, a,b,c,d,e</param>
        public IEnumerable<InvImgEntity> GetImageCountForPartNumbers(string partNumbersCSV)
        {
            try
            {
                string[] parts = partNumbersCSV.Split(',');
                // Part numbers are split on commas without trimming, so "a, b" looks up " b", and
                // an empty string yields one empty part number. Every matching image row is
                // returned, so a part with three images appears three times. The query runs when
                // the result is enumerated.
                return _dBContext.Repository<tblInvImg>().Table().Where(p => parts.Contains(p.strPartNumber))
                    .Select(p => new InvImgEntity()
                    {
                        ImageID = p.Image_ID,
                        PartNumber = p.strPartNumber
                    });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }		

        public IEnumerable<string> GetTaxInvName(string part)
        {
            try
            {
                // One tax name per matching row. The query runs when the result is enumerated.
                return _dBContext.Repository<tblInvEx>().Table().Where(p => p.strPartNumber == part).Select(p => p.strTaxName);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This method will retrieve from Dimension Profile from tblDimensionProfile on the basis of dimension profile
        /// </summary>
        /// <param name="dimensionProfile"></param>
        public bool GetDimensionProfile(string dimensionProfile)
        {
            try
            {
                // Returns false when no profile matches.
                return _dBContext.Repository<tblDimensionProfile>().Table().Where(d => d.strDimProCode == dimensionProfile).Select(d => d.bitAutoInvoke).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This method will retrieve item tax on the basis of part number
        /// </summary>
        public InvItemTaxEntity GetInvItemTaxByPart(string PartNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvItemTaxByPart";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Part", PartNumber);
                // Returns the first row, or null.
                return _dBContext.ExecWithStoreProcedure<InvItemTaxEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This method will retreive stock available From tblInvExt on the basis of part number and location name.
        /// If not a sales order, returns the sum of available and allocated quantity,
        /// otherwise the sum of available quantity.
        /// </summary>
        /// <param name="partNumber"></param>
        /// <param name="locName"></param>
        /// <param name="isSalesOrder"></param>
        public decimal GetStockAvail(string partNumber, string locName, bool isSalesOrder = false)
        {
            try
            {
                if (!isSalesOrder)
                {
                    // Documents other than sales orders may also draw on allocated stock. With
                    // decAvail 5 and decAlloc 3 this returns 8, while a sales order gets 5.
                    // Amounts are totalled across all rows for the part and location.
                    return _dBContext.Repository<tblInvExt>().Table().Where(p => p.strPartNumber == partNumber && p.strLocName == locName).Sum(a => a.decAvail + a.decAlloc);
                }

                return _dBContext.Repository<tblInvExt>().Table().Where(p => p.strPartNumber == partNumber && p.strLocName == locName).Sum(a => a.decAvail);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This method will retrieve Quantity From tblInvoiceDocDT on the basis of document number
        /// </summary>
        /// <param name="docNum"></param>
        /// <param name="lineNo"></param>
        public decimal GetOldInvoiceQty(string docNum, int lineNo)
        {
            try
            {
                // Existence is checked first because a LINQ to Entities Sum over no rows throws
                // instead of returning zero. With no matching line the method returns 0. Rows
                // sharing the same document and line number are added together.
                if (_dBContext.Repository<tblInvoiceDocDT>().Table().Where(p => p.strInvDocID == docNum && p.intLineNo == lineNo).Select(x => x.strInvDocID).FirstOrDefault() != null)
                    return _dBContext.Repository<tblInvoiceDocDT>().Table().Where(p => p.strInvDocID == docNum && p.intLineNo == lineNo).Sum(a => a.decStockQty);
                return 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This method will retreive serial type on the basis of part number
        /// </summary>
        /// <param name="partNumber"></param>
        public int GetInvSerialType(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvSerialType";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                // The procedure's result is read as a byte and widened to int. With no row the
                // result is 0.
                return Convert.ToInt32(_dBContext.ExecWithStoreProcedure<byte>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This method will retreive serial type data on the basis of part number
        /// </summary>
        /// <param name="partNumber"></param>
        /// <param name="quantity"></param>
        /// <param name="isdimension"></param>
        public InvSerialTypeEntity GetInvSerialTypeData(string partNumber, decimal quantity, bool isdimension)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvSerialTypeData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("Quantity", quantity);
                _dBContext.AddParameters("IsDimension", isdimension);
                // Quantity and the dimension flag go to the procedure as given. Returns the first
                // row, or null.
                return _dBContext.ExecWithStoreProcedure<InvSerialTypeEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This method will retreive part item number by calling stored proc
        /// </summary>
        /// <param name="partNumbers"></param>
        public int GetPartItemNumber(string partNumbers)
        {
            try
            {
                _dBContext.ProcedureName = "GetPartItemNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumbers", partNumbers);
                // With no row the result is 0.
                return _dBContext.ExecWithStoreProcedure<Int32>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This method will retreive upsell items by calling stored proc
        /// </summary>
        /// <param name="partNumber"></param>
        public IEnumerable<UpsellItemEntity> GetInvUpsellList(string partNumber, string customerName, ARSalesType transactionType, decimal quantityUpsell)
        {
            try
            {
                bool IsInvoiceCredit = false;
                bool IsSalesOrder = false;
                bool IsSalesLayby = false;
                bool IsSaleQuote = false;

                switch (transactionType)
                {
                    case ARSalesType.Invoice:
                    case ARSalesType.CreditNote:
                        IsInvoiceCredit = true;
                        break;
                    case ARSalesType.SalesOrder:
                        IsSalesOrder = true;
                        break;
                    case ARSalesType.Layby:
                        IsSalesLayby = true;
                        break;
                    case ARSalesType.Quote:
                        IsSaleQuote = true;
                        break;
                    // Debit notes, and any type not listed, send all four flags as false.
                    case ARSalesType.DebitNote:
                        break;
                }


                _dBContext.ProcedureName = "GetInvUpsellData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumbers", partNumber);
                _dBContext.AddParameters("IsInvoiceCredit", IsInvoiceCredit);
                _dBContext.AddParameters("IsSalesOrder", IsSalesOrder);
                _dBContext.AddParameters("IsSaleQuote", IsSaleQuote);
                _dBContext.AddParameters("QuantityUpsell", quantityUpsell);
                _dBContext.AddParameters("IsSalesLayby", IsSalesLayby);
                // ToList runs the procedure here, inside the try, rather than later when the
                // caller enumerates.
                return _dBContext.ExecWithStoreProcedure<UpsellItemEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public InvCatEntity GetMarginPercentage(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetMarginPercentage";
                _dBContext.CreateParameters();
                // The same value goes to both PartNumber and BarCode so the procedure can match on
                // either, and null becomes an empty string. When several rows come back, the last
                // one is used.
                _dBContext.AddParameters("PartNumber", partNumber ?? string.Empty);
                _dBContext.AddParameters("BarCode", partNumber ?? string.Empty);
                return _dBContext.ExecWithStoreProcedure<InvCatEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).LastOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
