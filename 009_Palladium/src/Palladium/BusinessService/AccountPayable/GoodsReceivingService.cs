/*
 * Receives goods against a purchase order and posts them to stock, the general ledger and the
 * order itself. It also loads orders and saved vouchers for display and renders a voucher PDF.
 * ProcessGRV drives posting: each attempt runs in a TransactionScope through
 * InventoryJournalEntry. That method checks quantities, builds the stock and ledger journals, and
 * inserts the voucher header and details. It then updates the order, on-order figures, vendor
 * totals, number counters and revision rows, and a duplicate voucher number rolls the attempt back
 * for a retry with a new number. Nearly every database call sets the procedure name and parameter
 * list on the inherited _dBContext just before running it, so these calls must not interleave.
 */
namespace Palladium.BusinessService.AccountPayable
{
    #region Using Directives
    using Palladium.BusinessService.AccountsReceivable;
    using Palladium.BusinessService.HelperService;
    using Palladium.Common.Shared;
    using NorreLio.Obberen.Common;
    using NorreLio.Obberen.Common.Tax;
    using Palladium.Entities;
    using Palladium.Entities.AccountsPayable;
    using Palladium.Entities.AccountsReceivable;
    using Palladium.Entities.CommonEntity;
    using Palladium.Model;
    using Palladium.Model.DBContext;
    using Settings = NorreLio.Obberen.Common.Settings;
    using Microsoft.SqlServer.Server;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Data.SqlTypes;
    using System.Linq;
    using System.Transactions;
    using Palladium.Common.Enums;
    using Palladium.Common.Helpers;
    #endregion

    /// <summary>
    /// Each instance owns its helper services and the current-year start date. It relies on the
    /// inherited _dBContext and MobileDatabaseVersion for every read and write.
    /// </summary>
    public class GoodsReceivingService : BaseService
    {
        #region Private Variables
        /// <summary>
        /// Field initialisers run before the constructor body, so _objCommonService already exists
        /// when the constructor reads the system variables through it.
        /// </summary>
        private readonly SalesService _objSalesService = new SalesService();
        private readonly CommonService _objCommonService = new CommonService("", false);
        private readonly TaxCodeService _objTaxCodeService = new TaxCodeService();
        private readonly ContractBillingService _contractBillingService = new ContractBillingService();
		/// <summary>
		/// Date the current financial year began, copied once from the system variables.
		/// GLJournalEntry uses it to load the current-year linked accounts. It stays at
		/// DateTime.MinValue when no system variable record comes back.
		/// </summary>
		public DateTime mSysVariablesdteCurrentYearBegan { get; set; }
		#endregion
		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		/// 
		public GoodsReceivingService() : base(false)
		{
			// Read once per instance, so a change to the year-start date is seen only by services
			// created after that change.
			var objSysAndSystemVariablesEntity = _objCommonService.GetmSysAndSystemVariables();
			if (objSysAndSystemVariablesEntity != null)
			{
				mSysVariablesdteCurrentYearBegan = objSysAndSystemVariablesEntity.SysVariableEntitys.dteCurrentYearBegan;
			}
		}
        #endregion

        #region Public Methods
        /// <summary>
        /// Get Purchase Order Doc.
        /// </summary>
        /// <param name="docNumber">docNumber</param>
        /// <returns>POData PurchaseOrderDocEntity</returns>
        public PurchaseOrderDocEntity GetPurchaseOrderDocData(string docNumber)
        {
            // Builds an order for receiving from four reads on the same document number: header,
            // detail lines, serial rows and dimension rows. The detail lines are then filled in
            // place with serial data, hidden inventory columns and serial setup, and everything is
            // attached to the header. Returns null when no header exists, and then skips the other
            // reads.
            try
            {
                var purchaseOrderDocEntity = GetPurchaseOrderDocByDocNumber(docNumber);

                if (purchaseOrderDocEntity != null)
                {
                    // The three result sets are turned into lists so the loop below can filter
                    // them again for each line without running the procedures a second time.
                    var purchaseOrderDocDocDTEntities = GetPurchaseOrderDocDTByDocNumber(docNumber).ToList();

                    var purchaseOrderDocDocDTSerialEntities = GetPurchaseOrderDocDTSerialDataByDocNumber(docNumber).ToList();

                    var dimensionsProfileList = GetDimensionProfileByDocNumber(docNumber).ToList();

                    // Collects one LineDimensionProfileEntity per dimension row taken, across all
                    // lines. It is attached to the header as DimensionsList, and SaveDimensions
                    // later reads it back by position.
                    List<LineDimensionProfileEntity> dimensions = new List<LineDimensionProfileEntity>();

                    // hiddenInvColumns is replaced on every line. The header therefore ends up
                    // with the columns of the last detail line's part, or an empty entity when the
                    // order has no lines.
                    POHiddenColumnsEntity hiddenInvColumns = new POHiddenColumnsEntity();
                
                    // GetVendorSettings returns an empty entity for an unknown vendor rather than
                    // null. GLJournalEntry depends on that when it reads VendDesc.
                    VendorEntity vendorSettings = GetVendorSettings(purchaseOrderDocEntity.VendorName);

                    // Declared outside the loop, so each line receives the value most recently
                    // assigned here, starting from this empty entity.
                    SerialInfoEntity serialInfo = new SerialInfoEntity();
                    
					bool isEnableGRVeSubmit = GetIsEnableGRVeSubmit(purchaseOrderDocEntity.VendorName);

					foreach (var item in purchaseOrderDocDocDTEntities)
                    {
                        var lineNumber = item.LineNumber;

                        var partNumber = item.PartNumber;

                        List<SerialNumberEntity> userSerialData = new List<SerialNumberEntity>();

                        // Existing serial rows are loaded only for serial lines with nothing
                        // received yet, where the stock quantity still equals the remaining stock
                        // quantity. For example, ordered 10 with 10 remaining loads them, while 10
                        // with 4 remaining leaves UserSerialData empty.
                        bool hasSerial = item.IsSerialType && item.StockQty == item.StockQtyRemain;

                        if (hasSerial)
                        {
                            foreach (var serials in purchaseOrderDocDocDTSerialEntities.Where(x => x.LineNumber == lineNumber).ToList())
                            {
                                SerialNumberEntity serialNumber = new SerialNumberEntity();

                                // SerialPartString must be at least three characters and start
                                // with a digit. Otherwise Substring throws
                                // ArgumentOutOfRangeException, or Convert.ToInt32 throws
                                // FormatException. Traced with "2XY9": lastDocStatus is "2XY",
                                // lastDocNumber is "XY9", digit1 is 2, and LastDoc would become
                                // "XY".
                                string lastDocStatus = serials.SerialPartString.Substring(0, 3);

                                string lastDocNumber = serials.SerialPartString.Substring(1);

                                int digit1 = Convert.ToInt32(lastDocStatus.Substring(0, 1));

                                if (!string.IsNullOrEmpty(lastDocStatus))
                                {
                                    int buyingDocStatus = 0;

                                    buyingDocStatus = Convert.ToInt32(Settings.mEntEnums.PL_SerialNumberStatus.Stock);

                                    // LastDoc is set when the leading digit differs from the Stock
                                    // status value, or when the text after the first character
                                    // differs from the order number being loaded. string.Compare
                                    // here is culture-sensitive and case-sensitive.
                                    if (digit1 != buyingDocStatus || string.Compare(docNumber, lastDocNumber) != 0)
                                    {
                                        serialNumber.LastDoc = lastDocStatus.Substring(1, 2);
                                    }
                                }
                                serialNumber.LastStatus = digit1;
                                serialNumber.LineNumber = item.LineNumber;
                                serialNumber.SerialNumber = serials.SerialNumber;
                                serialNumber.Location = item.Location;
                                serialNumber.Quantity = serials.Qty;
                                serialNumber.Unit = serials.Unit;
                                serialNumber.IsExpiryDateExists = serials.IsExpiry;
                                // ExpiryDate is copied only for rows flagged as expiring, so it
                                // keeps its default on the others.
                                if (serials.IsExpiry)
                                {
                                    serialNumber.ExpiryDate = serials.ExpiryDate;
                                }
                                serialNumber.InvSerialType = Convert.ToString(serials.SerialType);
                                serialNumber.SerialLotType = serials.SerialLotType;

                                userSerialData.Add(serialNumber);

                            }
                        }

                        // With IsDimensionExist set, only the first dimension row for the line
                        // becomes a profile. Otherwise every row for the line becomes its own
                        // single-item profile. Each profile gets a fresh DocGUID, which
                        // SaveDimensions uses to find the profile's position in DimensionsList.
                        if (item.IsDimensionExist)
                        {
                            var dimensionsProfile = dimensionsProfileList.FirstOrDefault(x => x.DocLineNo == lineNumber);

                            if (dimensionsProfile != null)
                            {
                                LineDimensionProfileEntity dimensionEntity = new LineDimensionProfileEntity();

                                dimensionEntity.DocGUID = System.Guid.NewGuid();

                                DimensionsEntity dimensions1 = new DimensionsEntity()
                                {
                                    LineNo = dimensionsProfile.DimLineNo,
                                    ColNo = dimensionsProfile.DimColNo,
                                    Value = dimensionsProfile.Value,
                                    ColHeading = dimensionsProfile.DimColHeading,
                                    Visible = dimensionsProfile.IsVisible,
                                    AllowEditing = dimensionsProfile.IsAllowEditing,
                                    DocumentID = dimensionsProfile.InvDocID
                                };

                                dimensionEntity.ProfileItems.Add(dimensions1);

                                dimensions.Add(dimensionEntity);

                            }
                        }
                        else
                        {
                            var dimensionsProfileSales = dimensionsProfileList.Where(x => x.DocLineNo == lineNumber);

                            if (dimensionsProfileSales != null && dimensionsProfileSales.Any())
                            {

                                foreach (var itemDimensionProfileList in dimensionsProfileSales)
                                {
                                    LineDimensionProfileEntity dimensionEntity = new LineDimensionProfileEntity();

                                    dimensionEntity.DocGUID = System.Guid.NewGuid();

                                    DimensionsEntity dimensions1 = new DimensionsEntity()
                                    {
                                        LineNo = itemDimensionProfileList.DimLineNo,
                                        ColNo = itemDimensionProfileList.DimColNo,
                                        Value = itemDimensionProfileList.Value,
                                        ColHeading = itemDimensionProfileList.DimColHeading,
                                        Visible = itemDimensionProfileList.IsVisible,
                                        AllowEditing = itemDimensionProfileList.IsAllowEditing,
                                        DocumentID = itemDimensionProfileList.InvDocID
                                    };

                                    dimensionEntity.ProfileItems.Add(dimensions1);

                                    dimensions.Add(dimensionEntity);
                                }
                            }
                        }

                        // Looks up the hidden inventory columns for this line's part. Only the
                        // last line's result reaches the header.
                        hiddenInvColumns = GetHiddenColumns(partNumber);

                        // Each serial line reloads the whole serial setup set through
                        // GetSerialInfoByPartnumber. The result may be null when the part has no
                        // setup row.
                        if (item.IsSerialType)
                        {
                            serialInfo = GetSerialInfoByPartnumber(partNumber);
                        }
                        // Assigned even for non-serial lines, so a line can carry SerialInfo
                        // loaded for an earlier line. ProcessGRV1 later advances lot counters for
                        // every line whose SerialInfo is not null.
                        item.SerialInfo = serialInfo;
                        item.UserSerialData = userSerialData;
                    }

                    // The detail list is the same list whose items were filled in above, so the
                    // header sees those changes.
                    purchaseOrderDocEntity.PurchaseOrderDocDTList = purchaseOrderDocDocDTEntities;
                    purchaseOrderDocEntity.DimensionsList = dimensions;
                    purchaseOrderDocEntity.HiddenInvColumns = hiddenInvColumns;
                    purchaseOrderDocEntity.VendorSettings = vendorSettings;
                    purchaseOrderDocEntity.IsEnableGRVeSubmit = isEnableGRVeSubmit;

                    return purchaseOrderDocEntity;
                }

                return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Serial Info By Partnumber
        /// </summary>
        /// <param name="partNumber">partNumber</param>
        /// <returns>SerialInfoEntity</returns>
        public SerialInfoEntity GetSerialInfoByPartnumber(string partNumber)
        {
            try
            {
                // Loads every serial setup row and takes the first one for the part. Returns null
                // when the part has none, and an empty entity only when the procedure result
                // itself is null.
                var serialInfoEntites = GetSerialInfo();

                SerialInfoEntity items = new SerialInfoEntity();

                if (serialInfoEntites != null)
                {
                    items = serialInfoEntites.FirstOrDefault(c => c.PartNumber == partNumber);

                    return items;
                }
                else
                {
                    return items;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Purchase Order Doc
        /// </summary>
        /// <param name="docNumber">docNumber</param>
        /// <returns>PurchaseOrderDocEntity</returns>
        public PurchaseOrderDocEntity GetPurchaseOrderDocByDocNumber(string docNumber)
        {
            try
            {
                // Every procedure call in this class follows the same order on the shared context:
                // set ProcedureName, call CreateParameters, add the parameters, then execute.
                // Returns the first header row, or null when the number is unknown.
                _dBContext.ProcedureName = "GetPurchaseOrderDocByDocNumber";

                _dBContext.CreateParameters();

                _dBContext.AddParameters("DocNumber", docNumber);

                return _dBContext.ExecWithStoreProcedure<PurchaseOrderDocEntity>
                    (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Purchase Order Doc Dt
        /// </summary>
        /// <param name="docNumber">docNumber</param>
        /// <returns>List of PurchaseOrderDocDTEntity</returns>
        public IEnumerable<PurchaseOrderDocDTEntity> GetPurchaseOrderDocDTByDocNumber(string docNumber)
        {
            try
            {
                // Returns all detail lines of the order. Callers turn them into a list before
                // reusing the context.
                _dBContext.ProcedureName = "GetPurchaseOrderDocDTByDocNumber";

                _dBContext.CreateParameters();

                _dBContext.AddParameters("DocNumber", docNumber);

                return _dBContext.ExecWithStoreProcedure<PurchaseOrderDocDTEntity>
                    (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Purchase Order Doc Dt Serial Data
        /// </summary>
        /// <param name="docNumber">docNumber</param>
        /// <returns>List of PurchaseOrderDocDTSerialEntity</returns>
        public IEnumerable<PurchaseOrderDocDTSerialEntity> GetPurchaseOrderDocDTSerialDataByDocNumber(string docNumber)
        {
            try
            {
                // Returns the serial and lot rows stored against the order's lines.
                // GetPurchaseOrderDocData matches them to lines by LineNumber.
                _dBContext.ProcedureName = "GetPurchaseOrderDocDTSerialDataByDocNumber";

                _dBContext.CreateParameters();

                _dBContext.AddParameters("DocNumber", docNumber);

                return _dBContext.ExecWithStoreProcedure<PurchaseOrderDocDTSerialEntity>
                    (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Dimension Profile Dt By DocNumber
        /// </summary>
        /// <param name="docNumber">docNumber</param>
        /// <returns>List of InvoiceDocDimensionsEntity</returns>
        public IEnumerable<InvoiceDocDimensionsEntity> GetDimensionProfileByDocNumber(string docNumber)
        {
            try
            {
                // Returns the dimension rows of the order. GetPurchaseOrderDocData matches them to
                // lines through DocLineNo.
                _dBContext.ProcedureName = "GetDimensionProfileByDocNumber";

                _dBContext.CreateParameters();

                _dBContext.AddParameters("DocNumber", docNumber);

                return _dBContext.ExecWithStoreProcedure<InvoiceDocDimensionsEntity>
                    (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets GRV Order Doc Report Data
        /// </summary>
        /// <param name="docNumber">docNumber</param>
        /// <returns>GRVOrderDocEntity</returns>
        public GRVOrderDocEntity GetGRVOrderDocReportData(string docNumber)
        {
            try
            {
                // Projects the saved voucher header whose strOrdPGDocID matches into the report
                // entity, or returns null when none matches. The formatted totals are the strings
                // stored on the row, not values computed from the decimals.
                return _dBContext.Repository<tblOrderDocPG>().Table().Where(s => s.strOrdPGDocID == docNumber).
                    Select(orderDoc => new GRVOrderDocEntity
                    {
                        SystemDate = orderDoc.dteSystemDate,
                        JournalDate = orderDoc.dteJournalDate,
                        RequiredDate = orderDoc.dteRequired,
                        UserName = orderDoc.strUserName,
                        VendorName = orderDoc.strVendName,
                        ShipTo = orderDoc.strShipTo,
                        Reference = orderDoc.strReference,
                        SubTotal = orderDoc.decSubTotal,
                        VAT = orderDoc.decVAT,
                        Total = orderDoc.decTotal,
                        Notes = orderDoc.strNotes,
                        IsPrinted = orderDoc.bitPrinted,
                        IsEmailed = orderDoc.bitEmailed,
                        IsCleared = orderDoc.bitCleared,
                        AdditionalInfo = orderDoc.strAddInfo,
                        Currency = orderDoc.strCurrency,
                        IsForeign = orderDoc.bitIsForeign,
                        Term = orderDoc.strTerm,
                        BoughtFrom = orderDoc.strBoughtFrom,
                        Field1 = orderDoc.strField1,
                        Field2 = orderDoc.strField2,
                        Field3 = orderDoc.strField3,
                        Field4 = orderDoc.strField4,
                        Field5 = orderDoc.strField5,
                        Field6 = orderDoc.strField6,
                        Field7 = orderDoc.strField7,
                        Field8 = orderDoc.strField8,
                        Field9 = orderDoc.strField9,
                        Field10 = orderDoc.strField10,
                        Field11 = orderDoc.strField11,
                        Field12 = orderDoc.strField12,
                        SubTotalFormatted = orderDoc.strSubFormated,
                        VATFormatted = orderDoc.strVATFormatted,
                        TotalFormatted = orderDoc.strTotFormatted,
                        DiscountPercentage = orderDoc.decDiscPerc,
                        DiscountAmount = orderDoc.decDiscAmt,
                        DiscountFormatted = orderDoc.strDiscFormatted,
                        StatusTypeCode = orderDoc.strStatusTypeCode
                    }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Generate GRV Order Doc PDF
        /// </summary>
        /// <param name="documentEntity">documentEntity</param>
        /// <param name="customerName">customerName</param>
        public void GenerateGRVOrderDocPDF(DocumentEntity documentEntity, string customerName)
        {
            // Renders the voucher PDF from a report template and writes it into a per-database
            // folder under the web root. It needs a live HTTP request, because paths and the
            // database name come from HttpContext.Current. Missing voucher data or company details
            // throw NoDataFoundException before any file is written.
            string partialPath = string.Empty;

            // Server.MapPath turns the application-relative template path into a physical path. It
            // needs a current HTTP request, or HttpContext.Current is null.
            string pathToReport = System.Web.HttpContext.Current.Server.MapPath("~/Reports/Ent_GRV.rdlx");

            try
            {
                // Reads the voucher first, so a missing voucher fails before the template is
                // loaded.
                var rptGRVDocPDFData = GetGRVOrderDocReportData(documentEntity.DocumentNumber);

                if (rptGRVDocPDFData == null)
                {
                    throw new NoDataFoundException(ExceptionMessage.DataNotFoundForReport);
                }

                //Load the rdlx report into a PageDocument instance
                GrapeCity.ActiveReports.Document.PageDocument pageReport = new GrapeCity.ActiveReports.Document.PageDocument(new GrapeCity.ActiveReports.PageReport(new System.IO.FileInfo(pathToReport)));

                ManageConnectionString connectionString = new ManageConnectionString();

                // Points the template's first data source at the current database connection so
                // the report's own queries read this company's data. Any further data sources keep
                // their stored connection.
                pageReport.PageReport.Report.DataSources[0].ConnectionProperties.ConnectString = connectionString.GetConnection("");

                // Company details fill the letterhead parameters. Without a company record the
                // report is abandoned.
                var companyInfo = _contractBillingService.GetCompanyData();

                if (companyInfo == null)
                {
                    throw new NoDataFoundException(ExceptionMessage.CompanyInfoMissing);
                }

                // Each report parameter receives exactly one ParameterValue. The names used in the
                // indexer must match the parameters defined in the template file.
                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue title = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                title.Value = "Goods Received Voucher";
                pageReport.Parameters["Title"].Values.Add(title);

                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue companyName = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                companyName.Value = companyInfo.Name;
                pageReport.Parameters["CoName"].Values.Add(companyName);

                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue companyAddress1 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                companyAddress1.Value = companyInfo.Street1;
                pageReport.Parameters["CoAddress1"].Values.Add(companyAddress1);

                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue companyAddress2 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                companyAddress2.Value = companyInfo.Street2;
                pageReport.Parameters["CoAddress2"].Values.Add(companyAddress2);

                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue companyCity = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                companyCity.Value = companyInfo.City;
                pageReport.Parameters["CoCity"].Values.Add(companyCity);

                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue companyProvince = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                companyProvince.Value = companyInfo.Province;
                pageReport.Parameters["CoProvince"].Values.Add(companyProvince);

                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue companyPostal = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                companyPostal.Value = companyInfo.Postal;
                pageReport.Parameters["CoPostal"].Values.Add(companyPostal);

                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue companyPhone1 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                companyPhone1.Value = companyInfo.Phone1;
                pageReport.Parameters["CoPhone1"].Values.Add(companyPhone1);

                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue companyPhone2 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                companyPhone2.Value = companyInfo.Phone2;
                pageReport.Parameters["CoPhone2"].Values.Add(companyPhone2);

                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue companyFax = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                companyFax.Value = companyInfo.Fax;
                pageReport.Parameters["CoFax"].Values.Add(companyFax);

                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue companyEmail = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                companyEmail.Value = companyInfo.Email;
                pageReport.Parameters["CoEmail"].Values.Add(companyEmail);

                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue companyCK = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                companyCK.Value = companyInfo.CK;
                pageReport.Parameters["CoCK"].Values.Add(companyCK);

                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue companyVat = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                companyVat.Value = companyInfo.VAT;
                pageReport.Parameters["CoVAT"].Values.Add(companyVat);

                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue orderNo = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                orderNo.Value = documentEntity.DocumentNumber;
                pageReport.Parameters["DocNumber"].Values.Add(orderNo);

                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue reportFooter = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                reportFooter.Value = "SystemVariables.PL_ReportFooter";
                pageReport.Parameters["ReportFooter"].Values.Add(reportFooter);

                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue image = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                // The logo is passed as a Base64 string, or as an empty string when the company
                // has no logo bytes.
                if (companyInfo.Logo == null)
                {
                    image.Value = string.Empty;
                }
                else
                {
                    image.Value = Convert.ToBase64String(companyInfo.Logo);
                }
                pageReport.Parameters["logoPath"].Values.Add(image);

                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue displayLogo = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                // Logo display is always switched on and vendor stock codes always switched off
                // for this report.
                displayLogo.Value = true;
                pageReport.Parameters["IsLogoDisplayed"].Values.Add(displayLogo);

                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue displayvendCode = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                displayvendCode.Value = false;
                pageReport.Parameters["IsVendStockCodes"].Values.Add(displayvendCode);

                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue custVatId = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                custVatId.Value = "_custVATId";
                pageReport.Parameters["CustVAT"].Values.Add(custVatId);

                if (rptGRVDocPDFData == null)
                {
                    throw new NoDataFoundException(SystemVariables.OrderInfoMissing);
                }

                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue orderInvNote = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                orderInvNote.Value = rptGRVDocPDFData.Notes;
                pageReport.Parameters["strNote"].Values.Add(orderInvNote);

                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue reportSubFormated = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                reportSubFormated.Value = rptGRVDocPDFData.SubTotalFormatted;
                pageReport.Parameters["strSubFormated"].Values.Add(reportSubFormated);

                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue discFormatted = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();

                // Only an exact empty string is replaced by the fixed "R 0.00" text. A null
                // DiscountFormatted passes through unchanged.
                if (rptGRVDocPDFData.DiscountFormatted == string.Empty)
                {
                    discFormatted.Value = "R 0.00";
                }
                else
                {
                    discFormatted.Value = rptGRVDocPDFData.DiscountFormatted;
                }
                pageReport.Parameters["strDiscFormatted"].Values.Add(discFormatted);

                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue VATFormatted = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                VATFormatted.Value = rptGRVDocPDFData.VATFormatted;
                pageReport.Parameters["strVATFormatted"].Values.Add(VATFormatted);

                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue totFormatted = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();

                totFormatted.Value = rptGRVDocPDFData.TotalFormatted;
                pageReport.Parameters["strTotFormatted"].Values.Add(totFormatted);

                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue orderInvSoldTo = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                orderInvSoldTo.Value = rptGRVDocPDFData.BoughtFrom;
                pageReport.Parameters["SoldTo"].Values.Add(orderInvSoldTo);

                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue orderInvShipTo = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                orderInvShipTo.Value = rptGRVDocPDFData.ShipTo;

                pageReport.Parameters["ShipTo"].Values.Add(orderInvShipTo);

                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue orderInvdate = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                orderInvdate.Value = rptGRVDocPDFData.JournalDate;
                pageReport.Parameters["Date"].Values.Add(orderInvdate);

                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue orderReference = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                orderReference.Value = rptGRVDocPDFData.Reference;
                pageReport.Parameters["strRef"].Values.Add(orderReference);

                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue ordereRequired = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                ordereRequired.Value = rptGRVDocPDFData.RequiredDate;
                pageReport.Parameters["Required"].Values.Add(ordereRequired);

                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue address = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                address.Value = rptGRVDocPDFData.AdditionalInfo;
                pageReport.Parameters["strAddress"].Values.Add(address);

                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue term = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                term.Value = rptGRVDocPDFData.Term;
                pageReport.Parameters["strTerm"].Values.Add(term);

                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue podSign = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();

                // At this point documentEntity.File holds the captured signature bytes.
                // SaveDocumentSignature overwrites File with the generated PDF only after this
                // method returns, so the signature must be embedded first.
                if (documentEntity.File == null)
                {
                    podSign.Value = string.Empty;
                }
                else
                {
                    podSign.Value = Convert.ToBase64String(documentEntity.File);
                }

                pageReport.Parameters["podSign"].Values.Add(podSign);

                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue podLocation = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                // Coordinates are rounded to three decimals with Math.Round's default banker's
                // rounding. For example, latitude -26.20412 and longitude 28.04731 give "Location:
                // -26.204,28.047".
                podLocation.Value = "Location: " + Math.Round(documentEntity.Latitude, 3).ToString() + "," + Math.Round(documentEntity.Longitude, 3).ToString();

                pageReport.Parameters["podLocation"].Values.Add(podLocation);

                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue podLink = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                // The map link reuses the same rounded coordinates, so it points where the printed
                // location says.
                podLink.Value = "http://maps.google.co.za/maps?z=18&q=" + Math.Round(documentEntity.Latitude, 3).ToString() + "," + Math.Round(documentEntity.Longitude, 3).ToString();
                pageReport.Parameters["podLink"].Values.Add(podLink);

                // Vouchers are grouped by the session's database name. The folder is created on
                // first use, so each database keeps its own files.
                partialPath = "/DeliveryAdvicePDF/" + System.Web.HttpContext.Current.Session["dbName"];
                string relativePath = "~" + partialPath;
                string absolutePath = System.Web.HttpContext.Current.Server.MapPath(relativePath);
                if (!System.IO.Directory.Exists(absolutePath))
                    System.IO.Directory.CreateDirectory(absolutePath);
                // GetPodPdfPath produces the same POD_ file name that SaveDocumentSignature reads
                // back after export.
                string pdfPath = GetPodPdfPath(absolutePath, documentEntity.DocumentNumber);
                partialPath = partialPath + "/POD_" + documentEntity.DocumentNumber + ".pdf";

                var pdfExportServer = new GrapeCity.ActiveReports.Export.Pdf.Section.PdfExport();

                // Exports the rendered report straight to the physical PDF path.
                pdfExportServer.Export(pageReport, pdfPath);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Get Inventory Journal Entry
        /// </summary>
        /// <param name="grvDoc">grvDoc</param>
        /// <returns>bool</returns>
        public bool InventoryJournalEntry(GRVDocEntity grvDoc)
        {
            // Posts one goods receipt, and its boolean result tells ProcessGRV1 whether to retry.
            // The steps are: validate quantities, build the stock journal line by line, commit it,
            // post the ledger journal, and attach stock tracking to that journal. Then it inserts
            // the header and, unless the voucher number clashed, writes the details and updates
            // the order, vendor, counters and revisions. Any exception leaves the surrounding
            // TransactionScope uncompleted.
            try
            {
                // A null delivery note number becomes empty here, so the ledger comment and stock
                // tracking never receive null.
                grvDoc.DeliveryNoteNumber = grvDoc.DeliveryNoteNumber ?? string.Empty;

                PurchaseOrderDocEntity purchaseOrderDoc = grvDoc.PurchaseOrderDocEntity;

                // Validation runs before anything is built, so a blocked over-receipt throws with
                // no stock or ledger entries created.
                ValidateOverReceiving(grvDoc);

                // The stock journal is dated with the order's journal date and typed as a
                // purchase.
                InvEntry invEntry = new InvEntry(Common.Enums.InvEntryTypeEnum.Purchases, purchaseOrderDoc.JournalDate, false,
                    eTIMSStockType.eTS_Unknown);

                decimal subtotal = 0;

                // i is the 1-based position of the line in the stock journal. It links bin entries
                // to their line.
                int i = 1;

                foreach (var item in grvDoc.PurchaseOrderDocEntity.PurchaseOrderDocDTList)
                {

                    // Lines without a tax object get one from the common service. It is stored
                    // back on the line, so GRVDetailsRecord later sees and serialises the same
                    // object.
                    if (item.TaxObj == null)
                    {
                        clTaxLine taxLine = _objCommonService.PopulateTaxObjectIfNullAP(null,item.PartNumber,item.TaxCode, item.TotalIncTax,item.LineTaxAmount,grvDoc.PurchaseOrderDocEntity.VendorName);

                        item.TaxObj = taxLine;                      
                    }

                    // The tax object gives the exclusive subtotal only when tax is set up.
                    // Otherwise the tax service recalculates it from the inclusive total and the
                    // tax code.
                    if (item.TaxObj != null && !(grvDoc.TaxNotSetup))
                    {
                        clTaxLine clTaxLine = item.TaxObj as clTaxLine;

                        if (!purchaseOrderDoc.IsForeign)
                        {
                            subtotal = clTaxLine.ReturnSubTotal();
                        }
                        else
                        {
                            // Foreign amounts are converted to home currency and rounded to cents.
                            // For example, 120.50 at rate 18.4567 gives 2224.03235, stored as
                            // 2224.03.
                            subtotal = clTaxLine.ReturnSubTotal() * purchaseOrderDoc.ExchangeValue;
                            subtotal = Math.Round(subtotal, 2);
                        }
                    }
                    else
                    {

                        var inputTaxData = new InputTaxData()
                        {
                            CustomerName = purchaseOrderDoc.VendorName,
                            LineAmount = item.TotalIncTax,
                            PartNumber = item.PartNumber,
                            ModuleType = (int)ModuleType.InventoryModule,
                            TaxCode = item.TaxCode
                        };

                        var taxDataForSalesItem = _objTaxCodeService.GetCalculatedTaxData(inputTaxData);

                        if (!purchaseOrderDoc.IsForeign)
                        {
                            subtotal = taxDataForSalesItem.SubTotal;
                        }
                        else
                        {
                            // In this path the converted subtotal is not rounded before the unit
                            // cost is derived from it.
                            subtotal = taxDataForSalesItem.SubTotal * purchaseOrderDoc.ExchangeValue;
                        }
                    }

                    // Unit cost is the home subtotal over the received stock quantity, rounded to
                    // two places. For example, 100.00 over 3 gives 33.33. A zero StockQtyRemain
                    // throws DivideByZeroException, so every line must receive a non-zero
                    // quantity.
                    var calculatedDivision = Math.Round(subtotal / item.StockQtyRemain, 2);

                    // Passes the part, location, received stock quantity, line position, the
                    // subtotal as line cost and the rounded unit cost. The remaining arguments are
                    // fixed literals.
                    invEntry.Add(item.PartNumber, item.Location, item.StockQtyRemain, i, true, subtotal, calculatedDivision, decimal.Zero,
                    false, decimal.Zero, decimal.Zero, false, 0, false, false, false, false, false, null, false);

                    // Each bin entry adds its own quantity under the same line position, so bins
                    // split the line's stock across storage bins.
                    if (item.BinData != null)
                    {
                        foreach (var itemBin in item.BinData)
                        {
                            invEntry.AddBinEntries(item.PartNumber, item.Location, itemBin.Qty, i, itemBin.BinId, false, null);
                        }
                    }
                    i++;
                }

                // The stock journal must be committed before GLJournalEntry reads its entries for
                // the ledger lines.
                invEntry.CommitJournal(false, false, true, false);

                // The returned journal number is 0 when the linked accounts could not be loaded.
                // It is still passed on to stock tracking and the header.
                var jID = GLJournalEntry(grvDoc, invEntry, subtotal);

                // Stock tracking is tied to the ledger journal and to the voucher number and
                // delivery note, so it must follow the ledger posting.
                invEntry.uCommitInvTrans(jID, InvTrackingModuleTypesEnum.Purchases, grvDoc.GRVDocID,
                    grvDoc.DeliveryNoteNumber, grvDoc.UserName,false, false,false);

                // InsertGRVHeader returns true only when the voucher number already existed, and
                // it has then put a new number on grvDoc. Returning true here skips every later
                // write, and ProcessGRV1 rolls back and retries.
                if (InsertGRVHeader(jID, invEntry, grvDoc))
                {
                    return true;
                }

                // Detail rows need the header to exist first. They also update the serial and lot
                // stock tables.
                GRVDetailsRecord(grvDoc, invEntry);

                // Runs after the details are written, so it sees lot quantities that already
                // include this receipt. A negative result throws and the whole transaction is
                // abandoned.
                ValidationCheckForLotNumbers(grvDoc);

                SaveDimensions(grvDoc);

                // The order update needs the received quantities on each line. It can clear the
                // order or put it on back order.
                UpdatePurchaseOrder(grvDoc);

                // On-order and vendor totals are recalculated only after the order lines have been
                // updated.
                UpdateOnOrder(purchaseOrderDoc.PurchaseOrderDocID);

                UpdateVendorsOpenOrder(purchaseOrderDoc.VendorName);

                // The voucher counter is stored only after every write has succeeded in this
                // attempt.
                UpdateLastIDs(grvDoc);

                AddRevisionDetails(grvDoc.GRVDocID, grvDoc.TransactionType);

                //Optional Fields Auto Complete.
                if (grvDoc.OptionalFieldsValue != null)
                {
                    _objSalesService.SaveOptionalFieldsAutoComplete(grvDoc.OptionalFieldsValue);
                }

                //Authorization Tracking
                if (grvDoc.AuthorizationTrackingList != null)
                {
                    SaveAuthorizationTracking(grvDoc.GRVDocID, grvDoc.AuthorizationTrackingList);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // false tells ProcessGRV1 the receipt was posted without a number clash.
            return false;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Builds the POD PDF path for a document inside the given folder.
        /// </summary>
        /// <param name="absolutePath">absolutePath</param>
        /// <param name="documentNumber">documentNumber</param>
        /// <returns>string</returns>
        private static string GetPodPdfPath(string absolutePath, string documentNumber)
        {
            // Canonicalises the folder, drops trailing separators, and builds "POD_<number>.pdf"
            // inside it. The result is rejected unless its parent folder is exactly that folder,
            // compared case-insensitively. For example, "GR-0001" gives <folder>\POD_GR-0001.pdf,
            // while a number containing a separator, such as "A/B", resolves into a subfolder and
            // throws InvalidUserOperationException.
            string basePath = System.IO.Path.GetFullPath(absolutePath)
                .TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar);
            string pdfPath = System.IO.Path.GetFullPath(System.IO.Path.Combine(basePath, "POD_" + documentNumber + ".pdf"));

            if (!string.Equals(System.IO.Path.GetDirectoryName(pdfPath), basePath, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidUserOperationException("Invalid document number.");
            }

            return pdfPath;
        }

        /// <summary>
        /// Validate Over Receiving
        /// </summary>
        /// <param name="grvDoc">grvDoc</param>
        private void ValidateOverReceiving(GRVDocEntity grvDoc)
        {
            // Checks each line's received quantity against the order using the blind-receive and
            // over-receiving settings from the default notes. It throws on the first line that
            // breaks the rule and returns quietly otherwise.
            PurchaseOrderDocEntity purchaseOrderDoc = grvDoc.PurchaseOrderDocEntity;

            var defaultNotes = _objCommonService.GetDefaultNotes();

            bool isBlindReceive = defaultNotes.GRVBlindReceive;

            bool isSerialQtyShort = false;

            int overReceiving = defaultNotes.APOverReceiving;

            foreach (var item in purchaseOrderDoc.PurchaseOrderDocDTList)
            {
                // Marks a serial shortfall on a blind receive when the quantity was changed and
                // fewer serials were captured than units received. For example, BuyQtyRemain 5
                // against an actual 8 with 3 serials counts as short.
                if (item.IsSerialType && item.UserSerialData != null && isBlindReceive
                    && item.BuyQtyRemain != item.BuyQtyRemainActual
                    && item.BuyQtyRemain != item.UserSerialData.Count
                    && item.BuyQtyRemain > item.UserSerialData.Count)
                {
                    // The shortfall is recorded when APOverReceiving is 1 or 2, but only the value
                    // 2 makes it block below.
                    if (overReceiving == 2 || overReceiving == 1)
                    {
                        isSerialQtyShort = true;
                    }
                }

                // Throws only when APOverReceiving is 2. Without blind receive, receiving more
                // than BuyQtyRemainActual throws: actual 5 and received 6 blocks. With blind
                // receive, the received buy quantity is compared with StockQtyRemain instead, and
                // a serial shortfall also blocks. The flag is never reset, but with setting 2 the
                // line that sets it throws at once.
                if (((!isBlindReceive && item.BuyQtyRemain > item.BuyQtyRemainActual)
                    || (isBlindReceive && item.BuyQtyRemain > item.StockQtyRemain)
                    || isSerialQtyShort) && overReceiving == 2)
                {
                    throw new InvalidUserOperationException(SystemVariables.BlockOverReceiving);
                }
            }
        }

        /// <summary>
        /// Get HiddenColumns
        /// </summary>
        /// <param name="partNumber">partNumber</param>
        /// <returns>POHiddenColumnsEntity</returns>
        public POHiddenColumnsEntity GetHiddenColumns(string partNumber)
        {
            try
            {
                // Returns the first inventory row for the part, projected to the cost columns used
                // on order screens. Returns null when the part is unknown.
                return _dBContext.Repository<tblInv>().Table()
                                 .Where(p => p.strPartNumber == partNumber)
                                 .Select(inventory => new POHiddenColumnsEntity
                                 {
                                     BuyToStock = inventory.decBuyToStock,
                                     LastPPUnit = inventory.decLastPPUnit,
                                     CostOnPO = inventory.decCostOnPO,
                                     IsUseLPPOnPO = inventory.bitUseLPPOnPO,
                                 })
                                 .FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Serial Info.
        /// </summary>
        /// <returns>SerialInfoEntity</returns>
        public IEnumerable<SerialInfoEntity> GetSerialInfo()
        {
            try
            {
                // Loads the serial setup rows for all parts. Callers pick the row they need in
                // memory.
                _dBContext.ProcedureName = "GetSerialInfo";

                _dBContext.CreateParameters();

                return _dBContext.ExecWithStoreProcedure<SerialInfoEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets a value indicating whether is enable GRVe submit.
        /// </summary>
        /// <param name="vendorName">vendorName</param>
        /// <returns>bool</returns>
        public bool GetIsEnableGRVeSubmit(string vendorName)
        {
            try
            {
                // Returns the vendor's e-submit flag. It is false when the vendor has no
                // e-commerce row, since FirstOrDefault of a bool defaults to false.
                return _dBContext.Repository<tblVendECom>().Table().Where(a => a.strVendName == vendorName)
                               .Select(a => a.bitEnableGRVeSubmit).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Vendor Settings
        /// </summary>
        /// <param name="vendorName">vendorName</param>
        /// <returns>VendorEntity</returns>
        public VendorEntity GetVendorSettings(string vendorName)
        {
            try
            {
                // Always returns an entity: it is empty when no vendor row matches and filled from
                // the first match otherwise.
                var vendor = _dBContext.Repository<tblVendor>().Table().FirstOrDefault(a => a.strVendName == vendorName);
                VendorEntity vendorEntity = new VendorEntity();
                if (vendor != null)
                {
                    vendorEntity = new VendorEntity
                    {
                        Currency = vendor.strCurrency,
                        DelMethod = vendor.intDelMethod,
                        TaxCode = vendor.strTaxCode,
                        VendDesc = vendor.strVendDesc
                    };
                }
                return vendorEntity;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Process GRV
        /// </summary>
        /// <param name="grvDoc">grvDoc</param>
        /// <returns>GRVDocEntity</returns>
        public GRVDocEntity ProcessGRV(GRVDocEntity grvDoc)
        {
            // Posts a receipt, repeating the attempt while the voucher number clashes. Each retry
            // gets the entity returned by the previous attempt, which carries the new number.
            // Tracing count: retries run with count 1 through 21, and the loop stops after count
            // 21, so there are at most 22 attempts. After that limit the entity from the last
            // rolled-back attempt is returned without any signal.
            bool restartProces = false;
            GRVDocEntity grvdocEntity = ProcessGRV1(grvDoc, out restartProces);
            int count = 0;
            while (restartProces)
            {
                //The GRV number was already taken; reprocess with the next number
                count = count + 1;
                grvdocEntity = ProcessGRV1(grvdocEntity, out restartProces);

                if (count > 20)
                {
                    restartProces = false;
                }
            }
            return grvdocEntity;
        }

        /// <summary>
        /// Process GRV1
        /// </summary>
        /// <param name="grvDoc">grvDoc</param>
        /// <param name="restartProcess">restartProcess</param>
        /// <returns>GRVDocEntity</returns>
        public GRVDocEntity ProcessGRV1(GRVDocEntity grvDoc, out bool restartProcess)
        {

            // Runs one posting attempt in a TransactionScope. restartProcess comes back true only
            // when the header insert hit an existing voucher number. In that case nothing from
            // this attempt is kept and grvDoc holds the replacement number.
            restartProcess = false;

            try
            {

                // Every write in InventoryJournalEntry and the document saves shares this ambient
                // transaction. An exception that leaves the using block disposes the scope without
                // Complete, which rolls it back.
                using (TransactionScope transactions = new TransactionScope())
                {

                    // These values are set before posting starts, so the posting code called next
                    // reads them for this attempt.
                    SystemVariables.IsHybridApplication = false;

                    SystemVariables.PL_HomeCurrencyCode = _objCommonService.GetHomeCurrency();

                    // A true result means a voucher number clash, despite the variable's name.
                    var isStockLotExceptionOccur = InventoryJournalEntry(grvDoc);

                    if (!isStockLotExceptionOccur)
                    {

                        // Attached documents are saved only after a successful posting. They get
                        // suffixes "_1", "_2" and so on in list order, so file names stay distinct
                        // within one voucher.
                        if (grvDoc.DocumentEntites != null)
                        {
                            var docCount = 0;

                            foreach (DocumentEntity docEntity in grvDoc.DocumentEntites)
                            {
                                docCount++;

                                var localDocCount = "_" + Convert.ToString(docCount);

                                docEntity.Type = "";

                                SaveDocumentSignature(docEntity, localDocCount);
                            }
                        }

                        // Lot counters are advanced only when the database version reported is
                        // above 1344. Each line with non-null SerialInfo stores its NextLotNumber
                        // plus one for its serial type; for example, 41 is saved as 42.
                        if (MobileDatabaseVersion > 1344)
                        {
                            if (grvDoc != null && grvDoc.PurchaseOrderDocEntity != null && grvDoc.PurchaseOrderDocEntity.PurchaseOrderDocDTList != null)
                            {
                                var data = grvDoc.PurchaseOrderDocEntity.PurchaseOrderDocDTList.Where(f => f.SerialInfo != null);
                                if (data != null)
                                {
                                    foreach (var item in data)
                                    {
                                        var orderLotNumber = item.SerialInfo.NextLotNumber + 1;
                                        _objCommonService.UpdateAutoLotNumber(item.SerialInfo.SerialTypeString, orderLotNumber);
                                    }
                                }
                            }
                        }

                    }

                    // Disposing without Complete discards this attempt's writes. The same grvDoc,
                    // now carrying the new GRVDocID and NextGRVNumber, is handed back for the next
                    // attempt.
                    if (isStockLotExceptionOccur)
                    {
                        restartProcess = true;

                        transactions.Dispose();



                        return grvDoc;
                    }

                    // Complete marks the scope to commit, and the commit happens when the using
                    // block disposes it.
                    transactions.Complete();

                    return grvDoc;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Save Document Signature
        /// </summary>
        /// <param name="documentEntity">documentEntity</param>
        /// <param name="documentCount">documentCount</param>
        /// <returns>bool</returns>
        public bool SaveDocumentSignature(DocumentEntity documentEntity, string documentCount = null)
        {
            try
            {
                // A captured delivery note becomes the PDF itself. When the document number begins
                // with "GR-" in any case, the PDF is generated first. Any other number expects a
                // POD_ file to exist already, or ReadAllBytes throws. Numbers shorter than three
                // characters fail at Substring.
                if (documentEntity.IsCapturedDeliveryNote)
                {
                    if (Convert.ToString(documentEntity.DocumentNumber.Substring(0, 3)).ToUpper() == Convert.ToString("GR-").ToUpper())
                    {
                        GenerateGRVOrderDocPDF(documentEntity, "");
                    }

                    // Uses the same per-database folder as GenerateGRVOrderDocPDF, so the file
                    // just exported is found here.
                    string partialPath = $"~/DeliveryAdvicePDF/{System.Web.HttpContext.Current.Session["dbName"]}";
                    string absolutePath = System.Web.HttpContext.Current.Server.MapPath(partialPath);

                    if (!System.IO.Directory.Exists(absolutePath))
                    {
                        System.IO.Directory.CreateDirectory(absolutePath);
                    }

                    string pdfPath = GetPodPdfPath(absolutePath, documentEntity.DocumentNumber);

                    // The stored bytes become the generated PDF, replacing the signature bytes
                    // that were embedded in it.
                    byte[] byteArray = System.IO.File.ReadAllBytes(pdfPath);
                    documentEntity.File = byteArray;
                    documentEntity.FileName = "GRV_" + documentEntity.LineNo + "_" + documentEntity.DocumentNumber + ".pdf";
                }
                else
                {
                    documentEntity.FileName = "GRV_" + documentEntity.LineNo + "_" + documentEntity.DocumentNumber + documentCount + documentEntity.Extension;
                }
                //Insert into Document Header
                _dBContext.ProcedureName = "DocumentInsert";

                // Inserts the document row through DocumentInsert.
                _dBContext.CreateParameters();

                _dBContext.AddParameters("DocumentNumber", documentEntity.DocumentNumber);
                _dBContext.AddParameters("FileName", documentEntity.FileName);
                // The extension is taken back from the built file name, so it always matches
                // FileName.
                _dBContext.AddParameters("Extension", System.IO.Path.GetExtension(documentEntity.FileName));
                _dBContext.AddParameters("File", documentEntity.File);
                _dBContext.AddParameters("Type", documentEntity.Type);
                _dBContext.AddParameters("Modified", DateTime.Now);
                // File must not be null here, because its length is read for the Size column.
                _dBContext.AddParameters("Size", documentEntity.File.Length);
                _dBContext.AddParameters("ItemLine", false);
                _dBContext.AddParameters("LineNo", documentEntity.LineNo);
                _dBContext.AddParameters("Posted", false);
                _dBContext.AddParameters("Longitude", documentEntity.Longitude);
                _dBContext.AddParameters("Latitude", documentEntity.Latitude);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                // Save is called after the procedure, as with every write in this class.
                _dBContext.Save();
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return true;
        }

        /// <summary>
        /// Insert GRV Header
        /// </summary>
        /// <param name="jId">jId</param>
        /// <param name="invEntry">invEntry</param>
        /// <param name="grvDoc">grvDoc</param>
        /// <returns>bool</returns>
        private bool InsertGRVHeader(long jId, InvEntry invEntry, GRVDocEntity grvDoc)
        {
            try
            {

                // Inserts the voucher header from the order header. On SQL Server error 2627, a
                // primary key or unique constraint violation, it fetches fresh document numbers,
                // puts a new GRVDocID on grvDoc and returns true so the caller retries. Any other
                // SQL error is rethrown, and a normal insert returns false.
                PurchaseOrderDocEntity purchaseOrderDoc = grvDoc.PurchaseOrderDocEntity;

                _dBContext.ProcedureName = "InsertGRVHeader";

                _dBContext.CreateParameters();

                _dBContext.AddParameters("OrdPGDocID", grvDoc.GRVDocID);

                // The stock tracking id and ledger journal number tie the header to the journals
                // posted just before. A journal number of 0 is written when no ledger journal was
                // committed.
                _dBContext.AddParameters("InvTrackID", (object)invEntry.InvTrackingID ?? DBNull.Value);

                _dBContext.AddParameters("JourID", (object)jId ?? DBNull.Value);

                _dBContext.AddParameters("SystemDate", DateTime.Now);

                _dBContext.AddParameters("JournalDate", purchaseOrderDoc.JournalDate);

                _dBContext.AddParameters("Required", purchaseOrderDoc.RequiredDate);

                _dBContext.AddParameters("UserName", grvDoc.UserName);

                _dBContext.AddParameters("VendName", purchaseOrderDoc.VendorName);

                _dBContext.AddParameters("ShipTo", purchaseOrderDoc.ShipTo);

                _dBContext.AddParameters("DelNoteNo", grvDoc.DeliveryNoteNumber ?? string.Empty);

                _dBContext.AddParameters("DiscPerc", purchaseOrderDoc.DiscountPercentage);

                // Home-currency orders store their amounts as they are.
                if (!purchaseOrderDoc.IsForeign)
                {

                    _dBContext.AddParameters("SubTotal", purchaseOrderDoc.SubTotal);

                    _dBContext.AddParameters("DiscAmt", purchaseOrderDoc.DiscountAmount);

                    _dBContext.AddParameters("VAT", purchaseOrderDoc.VAT);

                    _dBContext.AddParameters("Total", purchaseOrderDoc.Total);

                }
                else
                {
                    // Foreign orders store home amounts converted at the order rate. Subtotal,
                    // discount and VAT are each rounded to cents, and the total is the sum of the
                    // unrounded converted parts. For example, 100, 0 and 15 at rate 18.5 give
                    // 1850, 0, 277.5 and a total of 2127.5.
                    var subTotal = purchaseOrderDoc.SubTotal * purchaseOrderDoc.ExchangeValue;

                    var discAmt = purchaseOrderDoc.DiscountAmount * purchaseOrderDoc.ExchangeValue;

                    var vat = purchaseOrderDoc.VAT * purchaseOrderDoc.ExchangeValue;

                    var total = subTotal + discAmt + vat;

                    _dBContext.AddParameters("SubTotal", Math.Round(subTotal, 2));

                    _dBContext.AddParameters("DiscAmt", Math.Round(discAmt, 2));

                    _dBContext.AddParameters("VAT", Math.Round(vat, 2));

                    _dBContext.AddParameters("Total", total);
                }

                _dBContext.AddParameters("IsFromPO", true);

                _dBContext.AddParameters("OrdPDocID", purchaseOrderDoc.PurchaseOrderDocID ?? (object)DBNull.Value);

                _dBContext.AddParameters("Notes", purchaseOrderDoc.Notes);

                _dBContext.AddParameters("IsPrinted", purchaseOrderDoc.IsPrinted);

                _dBContext.AddParameters("IsEmailed", purchaseOrderDoc.IsEmailed);

                _dBContext.AddParameters("IsCleared", purchaseOrderDoc.IsCleared);

                // The F columns keep the original foreign amounts and the rate. Home-currency
                // orders store zeros and an exchange rate of 1, so later readers can treat every
                // header the same way.
                if (!purchaseOrderDoc.IsForeign)
                {

                    _dBContext.AddParameters("Currency", purchaseOrderDoc.Currency);

                    _dBContext.AddParameters("IsForeign", false);

                    _dBContext.AddParameters("SubTotalF", 0);

                    _dBContext.AddParameters("DiscAmtF", 0);

                    _dBContext.AddParameters("VATF", 0);

                    _dBContext.AddParameters("TotalF", 0);

                    _dBContext.AddParameters("Exchange", 1);

                }
                else
                {

                    _dBContext.AddParameters("Currency", purchaseOrderDoc.Currency);

                    _dBContext.AddParameters("IsForeign", true);

                    _dBContext.AddParameters("SubTotalF", purchaseOrderDoc.SubTotal);

                    _dBContext.AddParameters("DiscAmtF", purchaseOrderDoc.DiscountAmount);

                    _dBContext.AddParameters("VATF", purchaseOrderDoc.VAT);

                    _dBContext.AddParameters("TotalF", purchaseOrderDoc.Total);

                    _dBContext.AddParameters("Exchange", purchaseOrderDoc.ExchangeValue);

                }

                _dBContext.AddParameters("Term", purchaseOrderDoc.Term);

                // Department 0 is stored as NULL rather than as department zero.
                if (purchaseOrderDoc.Department == 0)
                {
                    _dBContext.AddParameters("Dept", DBNull.Value);
                }
                else
                {
                    _dBContext.AddParameters("Dept", purchaseOrderDoc.Department);
                }

                _dBContext.AddParameters("Field1", purchaseOrderDoc.Field1);

                _dBContext.AddParameters("Field2", purchaseOrderDoc.Field2);

                _dBContext.AddParameters("Field3", purchaseOrderDoc.Field3);

                _dBContext.AddParameters("Field4", purchaseOrderDoc.Field4);

                _dBContext.AddParameters("Field5", purchaseOrderDoc.Field5);

                _dBContext.AddParameters("Field6", purchaseOrderDoc.Field6);

                _dBContext.AddParameters("Field7", purchaseOrderDoc.Field7);

                _dBContext.AddParameters("Field8", purchaseOrderDoc.Field8);

                _dBContext.AddParameters("Field9", purchaseOrderDoc.Field9);

                _dBContext.AddParameters("Field10", purchaseOrderDoc.Field10);

                _dBContext.AddParameters("Field11", purchaseOrderDoc.Field11);

                _dBContext.AddParameters("Field12", purchaseOrderDoc.Field12);

                _dBContext.AddParameters("SubFormated", purchaseOrderDoc.SubTotalFormatted);

                _dBContext.AddParameters("DiscFormatted", purchaseOrderDoc.DiscountFormatted);

                _dBContext.AddParameters("VATFormatted", purchaseOrderDoc.VATFormatted);

                _dBContext.AddParameters("TotFormatted", purchaseOrderDoc.TotalFormatted);

                _dBContext.AddParameters("BoughtFrom", purchaseOrderDoc.BoughtFrom);

                // An empty quote id or status code is stored as NULL rather than as an empty
                // string.
                _dBContext.AddParameters("OrdFQDocID", !string.IsNullOrEmpty(purchaseOrderDoc.OrderFQDocID) ?
                    purchaseOrderDoc.OrderFQDocID : (object)DBNull.Value);

                _dBContext.AddParameters("IsFQConvert", purchaseOrderDoc.IsFQConvert);

                _dBContext.AddParameters("IsSOCopy", purchaseOrderDoc.IsSOCopy);

                _dBContext.AddParameters("IsSOCopyMulti", purchaseOrderDoc.IsSOCopyMulti);

                _dBContext.AddParameters("StatusTypeCode", !string.IsNullOrEmpty(purchaseOrderDoc.StatusTypeCode)
                    ? purchaseOrderDoc.StatusTypeCode : (object)DBNull.Value);

                _dBContext.AddParameters("IsBookmark", purchaseOrderDoc.IsBookmark);

                _dBContext.AddParameters("AddInfo", purchaseOrderDoc.AdditionalInfo);

                _dBContext.AddParameters("Reference", purchaseOrderDoc.Reference);

                _dBContext.AddParameters("TotalWeight", purchaseOrderDoc.NetItemWeight);

                _dBContext.AddParameters("TotalVolWeight", purchaseOrderDoc.NetVolumetricWeight);

                // A revision number of 0 is stored as 1, so a new voucher starts at its first
                // revision.
                _dBContext.AddParameters("RevisionNumber", purchaseOrderDoc.RevisionNumber != 0 ? purchaseOrderDoc.RevisionNumber : 1);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (SqlException ex)
            {
                // Error 2627 is SQL Server's duplicate-key error, raised here when another posting
                // already used this voucher number.
                if (ex.Number == 2627)
                {
                    var objlastIDEntity = _objSalesService.GetNextDocNumbersSales();

                    long counter = 0;

                    // counter becomes 1 only when the stored GV number equals the one just
                    // attempted. It is then passed to GetNextDocNumber.
                    if (objlastIDEntity.GVNumber == grvDoc.NextGRVNumber)
                    {
                        counter = counter + 1;

                        grvDoc.NextGRVNumber = grvDoc.NextGRVNumber + 1;
                    }

                    DocNumberHelperEntity docNumObj = new DocNumberHelperEntity
                    {
                        DocumentType = grvDoc.DocumentType,
                        GRVNumber = string.Empty,
                        TransactionType = grvDoc.TransactionType,
                        NextGRVNumber = objlastIDEntity.GVNumber                       
                    };

                    // NextGRVNumber ends up equal to the stored GV number whatever the branch
                    // above did. UpdateLastIDs later persists it on a successful attempt.
                    grvDoc.NextGRVNumber = objlastIDEntity.GVNumber;

                    ArrayList arlDocNumbersActual = CommonFunctions.GetNextDocNumber(null, counter, 0, docNumObj);

                    // The new voucher id is taken only when the helper returns more than one
                    // entry. Otherwise GRVDocID stays unchanged and the retry reuses it.
                    if (arlDocNumbersActual != null && arlDocNumbersActual.Count > 1)
                    {
                        grvDoc.GRVDocID = Convert.ToString(arlDocNumbersActual[0]);
                    }

                    // true skips the rest of InventoryJournalEntry and makes ProcessGRV1 roll back
                    // and retry.
                    return true;
                }
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // false means the header row was inserted.
            return false;
        }

        /// <summary>
        /// GL Journal Entry
        /// </summary>
        /// <param name="grvDoc">grvDoc</param>
        /// <param name="invEntry">invEntry</param>
        /// <param name="subtotal">subtotal</param>
        /// <returns>long</returns>
        public long GLJournalEntry(GRVDocEntity grvDoc, InvEntry invEntry, decimal subtotal)
        {

            // Builds the ledger journal from the committed stock journal plus the GRV account
            // line. It commits only when linked accounts load for both the current financial year
            // and the journal date. It returns the journal number, or 0 when nothing was
            // committed.
            PurchaseOrderDocEntity purchaseOrderDoc = grvDoc.PurchaseOrderDocEntity;

            VendorEntity vendorEntity = purchaseOrderDoc.VendorSettings;

            // VendorSettings must not be null; GetPurchaseOrderDocData always sets it, to an empty
            // entity at worst.
            string vendorDesc = string.IsNullOrEmpty(vendorEntity.VendDesc) ? string.Empty : vendorEntity.VendDesc;

            // The journal carries the order's currency and exchange rate, so foreign amounts
            // passed to AddEntry can be converted by the journal.
            GLEntry glEntryJournal = new GLEntry(purchaseOrderDoc.JournalDate, purchaseOrderDoc.Currency,
                purchaseOrderDoc.ExchangeValue, false, purchaseOrderDoc.UserName);

            glEntryJournal.CallingModule = GLEntry.JournalModule.aecjm_VendorsAndPurchases;

            glEntryJournal.BankReconTransType = GLEntry.BankReconTransTransactionTypes.Purchases;

            glEntryJournal.BankReconType = GLEntry.BankReconTransModuleTypes.Vendor;

            glEntryJournal.CustVendGenInvID = purchaseOrderDoc.VendorName;

            glEntryJournal.EntryType = GLEntry.JournalEntryType.aecjet_PurchaseInvoices;

            glEntryJournal.PayType = GLEntry.JournalEntryPayType.Unclassifed;

            // Example comment: vendor "V001", description "Steel supplies" and note "DN-77" give
            // "V001 - Steel supplies , DN-77".
            glEntryJournal.Comment = purchaseOrderDoc.VendorName + " - " + vendorDesc + " , " + grvDoc.DeliveryNoteNumber;

            glEntryJournal.Source = grvDoc.GRVDocID;

            // Every stock journal entry adds a revenue line and an expense line. An empty stock
            // journal adds none.
            for (int i = 0; i <= invEntry.EntriesCount - 1; i++)
            {
                var invEntryLine = invEntry.Entries(i);

                glEntryJournal.AddEntry(invEntryLine.RevenueAccount, invEntryLine.AmountRevenue, invEntryLine.AmountRevenueIsCredit, grvDoc.GRVDocID, purchaseOrderDoc.Department, 0, "", false, "", 0);

                glEntryJournal.AddEntry(invEntryLine.ExpenseAccount, invEntryLine.AmountExp, invEntryLine.AmountExpIsCredit, grvDoc.GRVDocID, purchaseOrderDoc.Department, 0, "", false, "", 0);

                // Asset and variance lines are posted only for integrated stock. Non-integrated
                // stock affects only revenue and expense accounts.
                if (!grvDoc.IsNonIntegratedStock)
                {
                    glEntryJournal.AddEntry(invEntryLine.AssetAccount, invEntryLine.AmountAsset, invEntryLine.AmountAssetIsCredit, grvDoc.GRVDocID, purchaseOrderDoc.Department, 0, "", false, "", 0);

                    glEntryJournal.AddEntry(invEntryLine.VarianceAccount, invEntryLine.AmountVariance, invEntryLine.AmountVarianceIsCredit, grvDoc.GRVDocID, purchaseOrderDoc.Department, 0, "", false, "", 0);
                }
            }

            // The GRV account line goes in last, once all stock lines are in the journal.
            AddGLEntryForVAT(glEntryJournal, grvDoc);

            // Linked accounts are loaded twice: once for the current year's start date, which
            // provides retained and current earnings, and once for the journal date, which
            // provides currency exchange and current earnings.
            LinkedAccountForSetUpGLService linkedCAccountEntry = new LinkedAccountForSetUpGLService(mSysVariablesdteCurrentYearBegan, "");

            bool cyAc = linkedCAccountEntry.GetAllAccounts();

            LinkedAccountForSetUpGLService linkedAccountEntry = new LinkedAccountForSetUpGLService(grvDoc.PurchaseOrderDocEntity.JournalDate, "");

            bool transAc = linkedAccountEntry.GetAllAccounts();

            long journalNumber = 0;

            // When either set of linked accounts is missing, the journal is built but never
            // committed and 0 is returned.
            if (cyAc && transAc)
            {
                GLEntryHelperEntity gLEntryHelperEntity = new GLEntryHelperEntity
                {
                    LinkedAcctTrans_CurrencyExchange = linkedAccountEntry.CurrencyExchange,
                    LinkedAcctTrans_CurrentEarnings = linkedAccountEntry.CurrentEarnings,
                    LinkedAcctCY_CurrentEarnings = linkedCAccountEntry.CurrentEarnings,
                    LinkedAcctCY_RetainedEarnings = linkedCAccountEntry.RetainedEarnings
                };

                glEntryJournal.uCommit(gLEntryHelperEntity, false, false, 0, false);

                // The journal number is read only after uCommit has run.
                journalNumber = glEntryJournal.RETURNTransJournalNumber;
            }

            return journalNumber;
        }

        /// <summary>
        /// Add Gl Entry ForVAT
        /// </summary>
        /// <param name="glEntryJournal">glEntryJournal</param>
        /// <param name="grvDoc">grvDoc</param>
        private void AddGLEntryForVAT(GLEntry glEntryJournal, GRVDocEntity grvDoc)
        {
            // Posts the order's exclusive subtotal to the GRV linked account. A positive subtotal
            // is a credit, a negative one is a debit of its absolute value, and zero posts
            // nothing.
            PurchaseOrderDocEntity purchaseOrderDoc = grvDoc.PurchaseOrderDocEntity;

            decimal glEntrySubTot = purchaseOrderDoc.SubTotal;

            if (!purchaseOrderDoc.IsForeign)
            {
                if (glEntrySubTot > 0)
                {
                    glEntryJournal.AddEntry(glEntryJournal.LinkedAccounts.GRV, glEntrySubTot, true, grvDoc.GRVDocID, purchaseOrderDoc.Department, 0, "", false, "", 0);
                }
                else if (glEntrySubTot < 0)
                {
                    glEntryJournal.AddEntry(glEntryJournal.LinkedAccounts.GRV, glEntrySubTot * -1, false, grvDoc.GRVDocID, purchaseOrderDoc.Department, 0, "", false, "", 0);
                }
            }
            else
            {
                // Foreign orders post the home amount rounded to cents and pass the original
                // foreign amount alongside it. For example, 200 at rate 1.2345 posts 246.90 with
                // 200 as the foreign value.
                decimal subTotal = glEntrySubTot * purchaseOrderDoc.ExchangeValue;

                subTotal = Math.Round(subTotal, 2);

                if (glEntrySubTot > 0)
                {
                    glEntryJournal.AddEntry(glEntryJournal.LinkedAccounts.GRV, subTotal, true, grvDoc.GRVDocID, purchaseOrderDoc.Department, glEntrySubTot, "", false, "", 0);
                }
                else if (glEntrySubTot < 0)
                {
                    glEntryJournal.AddEntry(glEntryJournal.LinkedAccounts.GRV, subTotal * -1, false, grvDoc.GRVDocID, purchaseOrderDoc.Department, glEntrySubTot * -1, "", false, "", 0);
                }
            }
        }

        /// <summary>
        /// GRV Details Insert
        /// </summary>
        /// <param name="grvDoc">grvDoc</param>
        /// <param name="invEntries">invEntries</param>
        public void GRVDetailsRecord(GRVDocEntity grvDoc, InvEntry invEntries)
        {
            try
            {
                // Turns the order lines into voucher detail, project, serial, tracking, lot and
                // bin rows. Each serial or lot is checked against stock, and everything is sent in
                // one call to InsertGRVDetailsRecord.
                PurchaseOrderDocEntity purchaseOrderDoc = grvDoc.PurchaseOrderDocEntity;

                // Both the serial and lot tables are read in full into memory, so the existence
                // checks below are in-memory lookups.
                var invSerialList = new System.Collections.ObjectModel.ObservableCollection<InvSerialExtEntity>(_dBContext.Repository<tblInvSerialExt>().Table().
                    Select(x => new InvSerialExtEntity
                    {
                        PartNumber = x.strPartNumber,
                        SerialNumber = x.strSerialNumber,
                        Status = x.intStatus,
                        LocationName = x.strLocName,
                        BinId = x.lngBinID
                    }).ToList());

                var invLotList = new System.Collections.ObjectModel.ObservableCollection<InvLotExtEntity>(_dBContext.Repository<tblInvLotExt>().Table().
                        Select(x => new InvLotExtEntity
                        {
                            PartNumber = x.strPartNumber,
                            LotNumber = x.strLotNumber,

                            LocationName = x.strLocName,
                            BinId = x.lngBinID
                        }).ToList());

                List<GRVDocDTEntity> grvDocDtList = new List<GRVDocDTEntity>();

                List<InvDocDTBinEntity> grvDocDtBinList = new List<InvDocDTBinEntity>();

                List<GRVDocDTPrjEntity> grvDocDtPrjList = new List<GRVDocDTPrjEntity>();

                List<GRVDocDTSerialEntity> grvDocDtSerialList = new List<GRVDocDTSerialEntity>();

                // Groups the four serial and lot row lists that InsertGRVDetailsRecord sends as
                // separate table-valued parameters.
                InvoiceSeialLotExtEntity invoiceSeialLotExtEntity = new InvoiceSeialLotExtEntity
                {
                    InvLotExtEntityForInsert = new List<InvLotExtEntity>(),
                    InvLotExtEntityForUpdate = new List<InvLotExtEntity>(),
                    InvSerialExtEntityForInsert = new List<InvSerialExtEntity>(),
                    SerialNumberTrackingEntity = new List<SerialNumberTrackingEntity>()
                };

                int i = 0;

                foreach (var orderDocDT in purchaseOrderDoc.PurchaseOrderDocDTList)
                {
                    // i advances for every line, including those skipped for having no part
                    // number. Stored line numbers therefore match positions in the order list and
                    // may have gaps.
                    i += 1;

                    if (!string.IsNullOrEmpty(orderDocDT.PartNumber))
                    {
                        decimal quantity = 0;

                        decimal priceEaExc = 0;

                        decimal lineTotalExc = 0;

                        decimal lineTaxAmount = 0;

                        decimal priceEaExcF = 0;

                        decimal lineTotExclusiveF = 0;

                        decimal lineTaxAmountF = 0;

                        string taxCode = string.Empty;

                        // A tax object recalculates prices unless the line is a discount-tax line.
                        // Without one, the prices stored on the line are used as they are.
                        if (orderDocDT.TaxObj != null && !orderDocDT.IsDiscountTax)
                        {
                            // Lines of Type 1 or 11 are priced per buy unit and all others per
                            // stock unit. Zero in the chosen quantity makes the division below
                            // throw DivideByZeroException.
                            quantity = (orderDocDT.Type == 1 || orderDocDT.Type == 11) ? orderDocDT.BuyQty : orderDocDT.StockQty;

                            // Unit price is the exclusive subtotal over the quantity, rounded to
                            // cents. For example, 250.00 over 3 gives 83.33.
                            var calculatedPriceEaExc = Math.Round((((clTaxLine)orderDocDT.TaxObj).ReturnSubTotal() / quantity), 2);

                            if (!purchaseOrderDoc.IsForeign)
                            {
                                priceEaExc = calculatedPriceEaExc;

                                lineTotalExc = (((clTaxLine)orderDocDT.TaxObj).ReturnSubTotal());

                                lineTaxAmount = (((clTaxLine)orderDocDT.TaxObj).ReturnTotalTax());
                            }
                            else
                            {
                                // Foreign lines store home values converted at the order rate and
                                // rounded to cents. The F fields keep the foreign values
                                // unchanged.
                                priceEaExc = Math.Round(calculatedPriceEaExc * purchaseOrderDoc.ExchangeValue, 2);

                                lineTotalExc = Math.Round(((clTaxLine)orderDocDT.TaxObj).ReturnSubTotal() * purchaseOrderDoc.ExchangeValue, 2);

                                lineTaxAmount = Math.Round(((clTaxLine)orderDocDT.TaxObj).ReturnTotalTax() * purchaseOrderDoc.ExchangeValue, 2);

                                priceEaExcF = calculatedPriceEaExc;

                                lineTotExclusiveF = ((clTaxLine)orderDocDT.TaxObj).ReturnSubTotal();

                                lineTaxAmountF = ((clTaxLine)orderDocDT.TaxObj).ReturnTotalTax();
                            }

                            taxCode = orderDocDT.TaxCode;
                        }
                        else
                        {

                            if (!purchaseOrderDoc.IsForeign)
                            {
                                priceEaExc = orderDocDT.PriceEaExc;

                                lineTotalExc = orderDocDT.TotalIncTax;

                                lineTaxAmount = orderDocDT.LineTaxAmount;
                            }
                            else
                            {
                                priceEaExc = Math.Round(orderDocDT.PriceEaExc * purchaseOrderDoc.ExchangeValue, 2);

                                lineTotalExc = Math.Round(orderDocDT.TotalIncTaxF * purchaseOrderDoc.ExchangeValue, 2);

                                lineTaxAmount = Math.Round(orderDocDT.LineTaxAmountF * purchaseOrderDoc.ExchangeValue, 2);

                                priceEaExcF = orderDocDT.EaIncTaxF;

                                lineTotExclusiveF = orderDocDT.TotalIncTaxF;

                                lineTaxAmountF = orderDocDT.LineTaxAmountF;
                            }

                            taxCode = orderDocDT.TaxCode;
                        }

                        decimal discAmt = 0;

                        decimal eaInc = 0;

                        decimal totIncl = 0;

                        string currENUS = string.Empty;

                        decimal discAmtF = 0;

                        decimal unitPriceF = 0;

                        decimal lineTotAmtF = 0;

                        // Discount, unit-inclusive and line-inclusive amounts follow the same
                        // rule: home orders copy them, while foreign orders convert the F values
                        // and keep the originals in the F fields.
                        if (!purchaseOrderDoc.IsForeign)
                        {
                            discAmt = orderDocDT.DiscountAmount;

                            eaInc = orderDocDT.EaIncTax;

                            totIncl = orderDocDT.TotalIncTax;

                            currENUS = purchaseOrderDoc.Currency;

                            discAmtF = 0;

                            unitPriceF = 0;

                            lineTotAmtF = 0;
                        }
                        else
                        {
                            discAmt = Math.Round(orderDocDT.DiscountAmountF * purchaseOrderDoc.ExchangeValue, 2);

                            eaInc = Math.Round(orderDocDT.EaIncTaxF * purchaseOrderDoc.ExchangeValue, 2);

                            totIncl = Math.Round(orderDocDT.TotalIncTaxF * purchaseOrderDoc.ExchangeValue, 2);

                            currENUS = purchaseOrderDoc.Currency;

                            discAmtF = orderDocDT.DiscountAmountF;

                            unitPriceF = orderDocDT.EaIncTaxF;

                            lineTotAmtF = orderDocDT.TotalIncTaxF;
                        }

                        Guid guid = Guid.NewGuid();
                        guid = Guid.Parse(guid.ToString());

                        // The received quantity becomes both the ordered and the remaining
                        // quantity on the voucher line.
                        grvDocDtList.Add(new GRVDocDTEntity
                        {
                            GRVOrderDocID = grvDoc.GRVDocID,
                            LineNumber = i,
                            PartNumber = orderDocDT.PartNumber,
                            Location = orderDocDT.Location,
                            PartDescription = orderDocDT.PartDescription,
                            BuyQty = orderDocDT.BuyQtyRemain,
                            BuyQtyRemain = orderDocDT.BuyQtyRemain,
                            BuyUnit = orderDocDT.BuyUnit,
                            StockQty = orderDocDT.StockQtyRemain,
                            StockQtyRemain = orderDocDT.StockQtyRemain,
                            StockUnit = orderDocDT.StockUnit,
                            Type = orderDocDT.Type,
                            PriceEaExc = priceEaExc,
                            LineTotalExc = lineTotalExc,
                            LineTaxAmount = lineTaxAmount,
                            PriceEaExcF = priceEaExcF,
                            LineTotalExcF = lineTotExclusiveF,
                            LineTaxAmountF = lineTaxAmountF,
                            TaxCode = taxCode,
                            LineDiscountPercentage = orderDocDT.LineDiscountPercentage,
                            DiscountAmount = discAmt,
                            EaIncTax = eaInc,
                            TotalIncTax = totIncl,
                            TaxObj = orderDocDT.TaxObj != null && !grvDoc.TaxNotSetup
                                ? modTxFunctions.TaxObjectSerialize(((clTaxLine)orderDocDT.TaxObj))
                                : null,
                            Currency = currENUS,
                            IsForeign = purchaseOrderDoc.IsForeign,
                            DiscountAmountF = discAmtF,
                            EaIncTaxF = unitPriceF,
                            TotalIncTaxF = lineTotAmtF,
                            InvField1 = orderDocDT.InvField1,
                            InvField2 = orderDocDT.InvField2,
                            InvField3 = orderDocDT.InvField3,
                            InvField4 = orderDocDT.InvField4,
                            InvField5 = orderDocDT.InvField5,
                            InvField6 = orderDocDT.InvField6,
                            LineField1 = orderDocDT.LineField1,
                            LineField2 = orderDocDT.LineField2,
                            LineField3 = orderDocDT.LineField3,
                            LineField4 = orderDocDT.LineField4,
                            LineField5 = orderDocDT.LineField5,
                            LineField6 = orderDocDT.LineField6,
                            LineField7 = orderDocDT.LineField7,
                            LineField8 = orderDocDT.LineField8,
                            LineField9 = orderDocDT.LineField9,
                            LineField10 = orderDocDT.LineField10,
                            LineField11 = orderDocDT.LineField11,
                            LineField12 = orderDocDT.LineField12,
                            IsDiscountTax = orderDocDT.IsDiscountTax,
                            OrderSODocID = string.IsNullOrEmpty(orderDocDT.OrderSODocID) ? null : orderDocDT.OrderSODocID,
                            PartExtendedDesc = string.IsNullOrEmpty(orderDocDT.PartExtendedDesc) ? string.Empty : orderDocDT.PartExtendedDesc,
                            ItemWeight = orderDocDT.ItemWeight,
                            VolumetricWeight = orderDocDT.VolumetricWeight,
                            TransactionFieldID = guid,
                            BuyGRVQtyRemain = orderDocDT.BuyQtyRemain,
                            StockGRVQtyRemain = orderDocDT.StockQtyRemain
                        });

                        // A project row is added only when the line names a project. A null stage
                        // is stored as empty.
                        if (!string.IsNullOrEmpty(orderDocDT.ProjNumber))
                        {
                            grvDocDtPrjList.Add(new GRVDocDTPrjEntity()
                            {
                                GRVDocID = grvDoc.GRVDocID,
                                LineNo = i,
                                ProjNumber = orderDocDT.ProjNumber,
                                Stage = string.IsNullOrEmpty(orderDocDT.Stage) ? string.Empty : orderDocDT.Stage
                            });
                        }

                        if (orderDocDT.IsSerialType && orderDocDT.UserSerialData != null)
                        {
                            foreach (var serialEntity in orderDocDT.UserSerialData)
                            {
                                grvDocDtSerialList.Add(new GRVDocDTSerialEntity
                                {
                                    GRVOrderDocID = grvDoc.GRVDocID,
                                    LineNumber = i,
                                    Qty = serialEntity.Quantity,
                                    Unit = serialEntity.Unit,
                                    SerialNumber = serialEntity.SerialNumber,
                                    IsExpiry = serialEntity.IsExpiryDateExists,
                                    ExpiryDate = !serialEntity.IsExpiryDateExists
                                ? (DateTime?)(null) : serialEntity.ExpiryDate,
                                    SerialLotType = serialEntity.SerialLotType,
                                    BinID = Convert.ToInt32(serialEntity.BinId)
                                });

                                // Every serial and lot row written by this receipt uses status 1.
                                byte status = 1;
                                // Only plain serials, SerialLotType 0, are checked against
                                // existing stock. A serial that already has status 1, or that sits
                                // at a different location, throws. For example, an existing record
                                // with status 1 at the same location fails.
                                if (serialEntity.SerialLotType == 0 && invSerialList != null && invSerialList.Count > 0)
                                {
                                    var invSerialListDt = invSerialList.FirstOrDefault(x => x.PartNumber == orderDocDT.PartNumber && x.SerialNumber == serialEntity.SerialNumber);
                                    if (invSerialListDt != null)
                                    {
                                        if (status == invSerialListDt.Status || string.Compare(orderDocDT.Location, invSerialListDt.LocationName) != 0)
                                        {
                                            throw new InvalidUserOperationException(string.Format(ExceptionMessage.CantAdjustSerialItem, serialEntity.SerialNumber));
                                        }
                                    }
                                }

                                var snQtyAdjust = serialEntity.Quantity;

                                // Each serial or lot gets a tracking row that records this
                                // voucher, line, quantity, location and expiry.
                                invoiceSeialLotExtEntity.SerialNumberTrackingEntity.Add(new SerialNumberTrackingEntity()
                                {
                                    PartNumber = orderDocDT.PartNumber,
                                    SerialNumber = serialEntity.SerialNumber,
                                    UserName = purchaseOrderDoc.UserName,
                                    UpdatedDate = DateTime.Today,
                                    Type = 0,
                                    DocID = grvDoc.GRVDocID,
                                    LineNo = i,
                                    Qty = serialEntity.Quantity,
                                    Location = orderDocDT.Location,
                                    Status = status,
                                    Isexpired = serialEntity.IsExpiryDateExists,
                                    ExpiryDate = !serialEntity.IsExpiryDateExists ? (DateTime?)(null) : serialEntity.ExpiryDate,
                                    IsDimensionExist = orderDocDT.IsDimensionExist,
                                    DimensionDate = purchaseOrderDoc.JournalDate,
                                    SerialLotQty = serialEntity.Quantity,
                                    BinID = Convert.ToInt32(serialEntity.BinId)
                                });

                                // Lots are updated when a row for the same part, lot, location and
                                // bin already exists, and inserted otherwise. Plain serials match
                                // on part, serial and bin only, without location.
                                if (serialEntity.SerialLotType == 1)
                                {
                                    if (invLotList.Count(x => x.PartNumber == orderDocDT.PartNumber && x.LotNumber == serialEntity.SerialNumber && x.LocationName == orderDocDT.Location && x.BinId == Convert.ToInt32(serialEntity.BinId)) > 0)
                                    {
                                        invoiceSeialLotExtEntity.InvLotExtEntityForUpdate.Add(new InvLotExtEntity
                                        {
                                            Quantity = snQtyAdjust,
                                            UpdatedDate = DateTime.Today,
                                            PartNumber = orderDocDT.PartNumber,
                                            LotNumber = serialEntity.SerialNumber,
                                            LocationName = orderDocDT.Location,
                                            BinId = Convert.ToInt32(serialEntity.BinId)
                                        });
                                    }
                                    else
                                    {
                                        invoiceSeialLotExtEntity.InvLotExtEntityForInsert.Add(new InvLotExtEntity
                                        {
                                            PartNumber = orderDocDT.PartNumber,
                                            LotNumber = serialEntity.SerialNumber,
                                            LocationName = orderDocDT.Location,
                                            Quantity = snQtyAdjust,
                                            IsExpiryDate = serialEntity.IsExpiryDateExists,
                                            ExpiryDate = !serialEntity.IsExpiryDateExists ? (DateTime?)(null) : serialEntity.ExpiryDate,
                                            UpdatedDate = DateTime.Now,
                                            BinId = Convert.ToInt32(serialEntity.BinId)
                                        });
                                    }
                                }
                                else
                                {

                                    if (invSerialList.Count(x => x.PartNumber == orderDocDT.PartNumber && x.SerialNumber == serialEntity.SerialNumber && x.BinId == Convert.ToInt32(serialEntity.BinId)) > 0)
                                    {
                                        invoiceSeialLotExtEntity.InvSerialExtEntityForUpdate.Add(new InvSerialExtEntity()
                                        {
                                            Quantity = snQtyAdjust,
                                            UpdatedDate = DateTime.Today,
                                            PartNumber = orderDocDT.PartNumber,
                                            DocID = grvDoc.GRVDocID,
                                            Status = status,
                                            SerialNumber = serialEntity.SerialNumber,
                                            LocationName = orderDocDT.Location,
                                            BinId = Convert.ToInt32(serialEntity.BinId)
                                        });

                                    }
                                    else
                                    {
                                        invoiceSeialLotExtEntity.InvSerialExtEntityForInsert.Add(new InvSerialExtEntity()
                                        {
                                            Quantity = snQtyAdjust,
                                            UpdatedDate = DateTime.Today,
                                            PartNumber = orderDocDT.PartNumber,
                                            DocID = grvDoc.GRVDocID,
                                            Status = status,
                                            SerialNumber = serialEntity.SerialNumber,
                                            LocationName = orderDocDT.Location,
                                            IsDimensionExist = serialEntity.IsDimensionExists,
                                            Dimension = (serialEntity.IsDimensionExists) ? serialEntity.Dimension : string.Empty,
                                            BinId = Convert.ToInt32(serialEntity.BinId)
                                        });
                                    }
                                }
                            }
                        }

                        // Bin rows keep their own ids and quantities but take this line's position
                        // i as their line number.
                        if (orderDocDT.BinData != null)
                        {
                            foreach (var itemBin in orderDocDT.BinData)
                            {
                                grvDocDtBinList.Add(new InvDocDTBinEntity()
                                {
                                    Id = itemBin.Id,
                                    DocId = itemBin.DocId,
                                    LineNo = i,
                                    BinId = itemBin.BinId,
                                    Qty = itemBin.Qty
                                });
                            }
                        }
                    }
                }

                // All rows are sent in one call, so detail, serial, lot and bin changes succeed or
                // fail together.
                InsertGRVDetailsRecord(grvDocDtList, grvDocDtPrjList, grvDocDtSerialList, invoiceSeialLotExtEntity, grvDocDtBinList);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Insert GRVDetails Record
        /// </summary>
        /// <param name="grvDocDtList">grvDocDtList</param>
        /// <param name="grvDocDtPrjList">grvDocDtPrjList</param>
        /// <param name="grvDocDtSerialList">grvDocDtSerialList</param>
        /// <param name="grvSeialLotExtEntity">grvSeialLotExtEntity</param>
        /// <param name="grvDocDTBinList">grvDocDTBinList</param>
        private void InsertGRVDetailsRecord(List<GRVDocDTEntity> grvDocDtList, List<GRVDocDTPrjEntity> grvDocDtPrjList,
             List<GRVDocDTSerialEntity> grvDocDtSerialList, InvoiceSeialLotExtEntity grvSeialLotExtEntity, List<InvDocDTBinEntity> grvDocDTBinList)
        {

            try
            {
                // Writes happen only on SQL Server. Other providers return without writing
                // details.
                if (_dBContext.ProviderType == DataProvider.SqlServer)
                {
                    // An empty or null list is sent as a null table value. ADO.NET rejects a
                    // table-valued parameter whose SqlDataRecord sequence yields no rows.
                    SqlParameter tvpParamDt = new SqlParameter
                    {
                        ParameterName = "@GRVDocDTData",
                        SqlDbType = System.Data.SqlDbType.Structured,
                        Value = grvDocDtList != null && grvDocDtList.Count > 0 ? CreateSqlDataRecordsForGRVDocDT(grvDocDtList) : null,
                        TypeName = "GRVDocDTTableType"
                    };

                    SqlParameter tvpParamPrj = new SqlParameter
                    {
                        ParameterName = "@GRVDocDTPrjData",
                        SqlDbType = System.Data.SqlDbType.Structured,
                        Value = grvDocDtPrjList != null && grvDocDtPrjList.Count > 0 ? CreateSqlDataRecords(grvDocDtPrjList) : null,
                        TypeName = "GRVDocDTPrjTableType"
                    };

                    SqlParameter tvpParamDtSerial = new SqlParameter
                    {
                        ParameterName = "@GRVDocDTSerialData",
                        SqlDbType = System.Data.SqlDbType.Structured,
                        Value = grvDocDtSerialList != null && grvDocDtSerialList.Count > 0 ? CreateSqlDataRecordsForGRVDocDTSerial(grvDocDtSerialList) : null,
                        TypeName = "GRVDocDTSerialTableType"
                    };

                    SqlParameter tvpParamSerialNumberTracking = new SqlParameter
                    {
                        ParameterName = "@SerialNumberTrackingData",
                        SqlDbType = System.Data.SqlDbType.Structured,
                        Value = grvSeialLotExtEntity.SerialNumberTrackingEntity != null && grvSeialLotExtEntity.SerialNumberTrackingEntity.Count > 0 ? CreateSqlDataRecordsForSerialNumberTracking(grvSeialLotExtEntity.SerialNumberTrackingEntity) : null,
                        TypeName = "SerialNumberTrackingTableType"
                    };

                    SqlParameter tvpParamInvoiceSeialLotExtUpdate = new SqlParameter
                    {
                        ParameterName = "@InvLotExtUpdateData",
                        SqlDbType = System.Data.SqlDbType.Structured,
                        Value = grvSeialLotExtEntity.InvLotExtEntityForUpdate != null && grvSeialLotExtEntity.InvLotExtEntityForUpdate.Count > 0 ? CreateSqlDataRecordsForInvLotExtUpdate(grvSeialLotExtEntity.InvLotExtEntityForUpdate) : null,
                        TypeName = "InvLotExtTableType"
                    };

                    SqlParameter tvpParamInvoiceSeialLotExtInsert = new SqlParameter
                    {
                        ParameterName = "@InvLotExtInsertData",
                        SqlDbType = System.Data.SqlDbType.Structured,
                        Value = grvSeialLotExtEntity.InvLotExtEntityForInsert != null && grvSeialLotExtEntity.InvLotExtEntityForInsert.Count > 0 ? CreateSqlDataRecordsForInvLotExtInsert(grvSeialLotExtEntity.InvLotExtEntityForInsert) : null,
                        TypeName = "InvLotExtTableType"
                    };

                    SqlParameter tvpParamInvoiceSeialLotExtUpdateToInvSerailExt = new SqlParameter
                    {
                        ParameterName = "@InvSerialExtUpdateData",
                        SqlDbType = System.Data.SqlDbType.Structured,
                        Value = grvSeialLotExtEntity.InvSerialExtEntityForUpdate != null && grvSeialLotExtEntity.InvSerialExtEntityForUpdate.Count > 0 ? CreateSqlDataRecordsForInvSerialExtUpdate(grvSeialLotExtEntity.InvSerialExtEntityForUpdate) : null,
                        TypeName = "InvSerialExtTableType"
                    };

                    SqlParameter tvpParamInvoiceSeialLotExtInsertToInvSerialExt = new SqlParameter
                    {
                        ParameterName = "@InvSerialExtInsertData",
                        SqlDbType = System.Data.SqlDbType.Structured,
                        Value = grvSeialLotExtEntity.InvSerialExtEntityForInsert != null && grvSeialLotExtEntity.InvSerialExtEntityForInsert.Count > 0 ? CreateSqlDataRecordsForInvSerialExtInsert(grvSeialLotExtEntity.InvSerialExtEntityForInsert) : null,
                        TypeName = "InvSerialExtTableType"
                    };

                    SqlParameter tvpParamGRVDocDTBin = new SqlParameter
                    {
                        ParameterName = "@GRVDocDTBinData",
                        SqlDbType = System.Data.SqlDbType.Structured,
                        Value = grvDocDTBinList != null && grvDocDTBinList.Count > 0 ? CreateSqlDataRecordsForGRVDocDTBin(grvDocDTBinList) : null,
                        TypeName = "GRVDocDTBinTableType"
                    };

                    // The parameters are passed by position, so their order must match the
                    // procedure's parameter list. Both lot lists use InvLotExtTableType, and both
                    // serial lists use InvSerialExtTableType.
                    _dBContext.ExecuteWithStoreProcedure("InsertGRVDocDetails @GRVDocDTData,@GRVDocDTPrjData,@GRVDocDTSerialData,@SerialNumberTrackingData,@InvLotExtUpdateData,@InvLotExtInsertData,@InvSerialExtUpdateData,@InvSerialExtInsertData,@GRVDocDTBinData",
                        tvpParamDt, tvpParamPrj, tvpParamDtSerial, tvpParamSerialNumberTracking, tvpParamInvoiceSeialLotExtUpdate, tvpParamInvoiceSeialLotExtInsert, tvpParamInvoiceSeialLotExtUpdateToInvSerailExt,
                        tvpParamInvoiceSeialLotExtInsertToInvSerialExt, tvpParamGRVDocDTBin);

                    _dBContext.Save();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Validation Check For LotNumbers
        /// </summary>
        /// <param name="grvDoc">grvDoc</param>
        private void ValidationCheckForLotNumbers(GRVDocEntity grvDoc)
        {
            try
            {
                // Throws when any lot captured on a serial line, in either the adjusted or the
                // current serial data, has a negative stock quantity. A lot with no matching row
                // counts as 0 and passes.
                PurchaseOrderDocEntity purchaseOrderDoc = grvDoc.PurchaseOrderDocEntity;

                // The whole lot table is read once and searched in memory for each lot.
                var invLot = _dBContext.Repository<tblInvLotExt>().Table().
                    Select(invLotExt => new InvLotExtEntity
                    {
                        PartNumber = invLotExt.strPartNumber,
                        LotNumber = invLotExt.strLotNumber,
                        LocationName = invLotExt.strLocName,
                        Quantity = invLotExt.decQty
                    }).ToList();

                foreach (var item in purchaseOrderDoc.PurchaseOrderDocDTList)
                {
                    if (item.IsSerialType)
                    {
                        if (item.AdjustUserSerialData != null)
                        {
                            foreach (var snAdjust in item.AdjustUserSerialData)
                            {
                                if (snAdjust.SerialLotType == 1)
                                {
                                    // Adjusted lots are matched on their own part and location.
                                    // Current lots are matched on the line's part and location.
                                    if (invLot.Where(x => x.PartNumber == snAdjust.PartNumber && x.LotNumber == snAdjust.SerialNumber && x.LocationName == snAdjust.Location).
                                        Select(y => y.Quantity).FirstOrDefault() < 0)
                                    {
                                        throw new InvalidUserOperationException(string.Format(ExceptionMessage.CantChangeLotItem, snAdjust.SerialNumber));
                                    }
                                }
                            }
                        }

                        if (item.UserSerialData != null)
                        {
                            foreach (var serialData in item.UserSerialData)
                            {
                                if (serialData.SerialLotType == 1)
                                {
                                    if (invLot.Where(x => x.PartNumber == item.PartNumber && x.LotNumber == serialData.SerialNumber && x.LocationName == item.Location).
                                        Select(y => y.Quantity).FirstOrDefault() < 0)
                                    {
                                        throw new InvalidUserOperationException(string.Format(ExceptionMessage.CantChangeLotItem, serialData.SerialNumber));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Save Dimensions
        /// </summary>
        /// <param name="grvDoc">grvDoc</param>	
        private void SaveDimensions(GRVDocEntity grvDoc)
        {
            try
            {
                PurchaseOrderDocEntity purchaseOrderDoc = grvDoc.PurchaseOrderDocEntity;

                List<PurchaseDocDimensionsEntity> grvDocDimensionsEntities = new List<PurchaseDocDimensionsEntity>();

                // Nothing is written when the order has no dimension profiles, so existing
                // dimension rows stay untouched.
                if (purchaseOrderDoc.DimensionsList != null && purchaseOrderDoc.DimensionsList.Count > 0)
                {
                    foreach (LineDimensionProfileEntity items in purchaseOrderDoc.DimensionsList)
                    {
                        foreach (DimensionsEntity dimensionItem in items.ProfileItems)
                        {
                            long lineNo = 0;

                            for (int doc = 0; doc < purchaseOrderDoc.PurchaseOrderDocDTList.Count; doc++)
                            {
                                if (items.DocGUID == purchaseOrderDoc.DimensionsList[doc].DocGUID)
                                {
                                    lineNo = doc + 1;
                                    break;
                                }
                            }

                            if (lineNo > 0)
                            {
                                grvDocDimensionsEntities.Add(new PurchaseDocDimensionsEntity
                                {
                                    PDocID = grvDoc.GRVDocID,
                                    DocLineNo = Convert.ToInt32(lineNo),
                                    DimLineNo = dimensionItem.LineNo,
                                    DimColNo = dimensionItem.ColNo,
                                    Value = dimensionItem.Value,
                                    DimColHeading = dimensionItem.ColHeading,
                                    IsVisible = dimensionItem.Visible,
                                    IsAllowEditing = dimensionItem.AllowEditing,
                                });
                            }
                        }
                    }

                    // The rows are sent with delete-first set, for this voucher number.
                    GRVDocDimensionsDataInsert(grvDocDimensionsEntities, true, grvDoc.GRVDocID);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Create SqlData Records For GRVDocDT Serial
        /// </summary>
        /// <param name="grvDocDtSerialList">grvDocDtSerialList</param>
        /// <returns>IEnumerable SqlDataRecord</returns>
        private IEnumerable<SqlDataRecord> CreateSqlDataRecordsForGRVDocDTSerial(List<GRVDocDTSerialEntity> grvDocDtSerialList)
        {
            // Yields one record per serial or lot row for the GRVDocDTSerialTableType parameter.
            // The same SqlDataRecord is refilled and yielded for each row, so the consumer must
            // read each record before asking for the next and must not buffer them.
            var version = MobileDatabaseVersion;

            var metaData = new SqlMetaData[]{
                     new SqlMetaData("GRVDocID", System.Data.SqlDbType.NVarChar, 50),
                     new SqlMetaData("LineNo", System.Data.SqlDbType.Int),
                     new SqlMetaData("SerialNumber", System.Data.SqlDbType.NVarChar, 100),
                     new SqlMetaData("Qty", System.Data.SqlDbType.Money),
                     new SqlMetaData("Unit", System.Data.SqlDbType.NVarChar, 15),
                     new SqlMetaData("IsExpiryDate", System.Data.SqlDbType.Bit),
                     new SqlMetaData("ExpiryDate", System.Data.SqlDbType.SmallDateTime),
                     new SqlMetaData("SerialLotType",System.Data.SqlDbType.Int),
                     new SqlMetaData("BinID",System.Data.SqlDbType.BigInt)
            };

            // Databases at version 1321 or later take an extra PutAwayQty column. The column list
            // must match the table type defined in the database.
            if (version >= 1321)
            {
                Array.Resize(ref metaData, metaData.Length + 1);
                metaData[(metaData.Length - 1)] = new SqlMetaData("PutAwayQty", System.Data.SqlDbType.Money);
            }

            SqlDataRecord fileRow = new SqlDataRecord(metaData);
            foreach (var grvDocDtSerial in grvDocDtSerialList)
            {
                fileRow.SetSqlString(0, grvDocDtSerial.GRVOrderDocID);
                fileRow.SetSqlInt32(1, grvDocDtSerial.LineNumber);
                fileRow.SetSqlString(2, grvDocDtSerial.SerialNumber);
                fileRow.SetSqlMoney(3, grvDocDtSerial.Qty);
                fileRow.SetSqlString(4, grvDocDtSerial.Unit);
                fileRow.SetSqlBoolean(5, grvDocDtSerial.IsExpiry);
                // A missing expiry date is sent as SQL NULL. A present date must fit
                // SmallDateTime, which holds minutes only.
                fileRow.SetSqlDateTime(6, grvDocDtSerial.ExpiryDate == null
                    ? SqlDateTime.Null : Convert.ToDateTime(grvDocDtSerial.ExpiryDate));
                fileRow.SetSqlInt32(7, grvDocDtSerial.SerialLotType);
                fileRow.SetInt64(8, grvDocDtSerial.BinID);

                if (version >= 1321)
                {
                    fileRow.SetSqlMoney(9, grvDocDtSerial.PutAwayQty);
                }

                yield return fileRow;
            }
        }

        /// <summary>
        /// Create SqlData Records
        /// </summary>
        /// <param name="grvDocDtPrjList">grvDocDtPrjList</param>
        /// <returns>IEnumerable SqlDataRecord</returns>
        private IEnumerable<SqlDataRecord> CreateSqlDataRecords(List<GRVDocDTPrjEntity> grvDocDtPrjList)
        {
            // Yields one project record per row, reusing the same SqlDataRecord for each.
            int version = MobileDatabaseVersion;

            var metaData = new SqlMetaData[]{
                     new SqlMetaData("GRVDocID", System.Data.SqlDbType.NVarChar, 50),
                     new SqlMetaData("LineNo", System.Data.SqlDbType.Int),
                     new SqlMetaData("ProjNumber", System.Data.SqlDbType.NVarChar, 50),
                     new SqlMetaData("Stage", System.Data.SqlDbType.NVarChar, 50)
            };
            // At version 1321 or later the column list gains one more column, and column 3 is
            // filled only under the same condition.
            if (version >= 1321)
            {
                Array.Resize(ref metaData, metaData.Length + 1);
                metaData[(metaData.Length - 1)] = new SqlMetaData("Stage", System.Data.SqlDbType.NVarChar, 50);
            }

            SqlDataRecord fileRow2 = new SqlDataRecord(metaData);
            foreach (var grvDocDtPrj in grvDocDtPrjList)
            {
                fileRow2.SetSqlString(0, grvDocDtPrj.GRVDocID);
                fileRow2.SetSqlInt32(1, grvDocDtPrj.LineNo);
                fileRow2.SetSqlString(2, grvDocDtPrj.ProjNumber);


                if (version >= 1321)
                {
                    fileRow2.SetSqlString(3, grvDocDtPrj.Stage);
                }

                yield return fileRow2;
            }
        }

        /// <summary>
        /// Create SqlData Records
        /// </summary>
        /// <param name="grvDocDimensionsEntityList">grvDocDimensionsEntityList</param>
        /// <returns>IEnumerable of SqlDataRecord</returns>
        private IEnumerable<SqlDataRecord> CreateSqlDataRecords(List<PurchaseDocDimensionsEntity> grvDocDimensionsEntityList)
        {
            // Yields one dimension record per row for GRVDocDimensionsTableType, reusing one
            // SqlDataRecord.
            SqlDataRecord fileRow = new SqlDataRecord(
                 new SqlMetaData("PDocID", System.Data.SqlDbType.NVarChar, 100),
                 new SqlMetaData("DocLineNo", System.Data.SqlDbType.Int),
                 new SqlMetaData("DimLineNo", System.Data.SqlDbType.Int),
                 new SqlMetaData("DimColNo", System.Data.SqlDbType.Int),
                 new SqlMetaData("Value", System.Data.SqlDbType.Money),
                 new SqlMetaData("DimColHeading", System.Data.SqlDbType.NVarChar, 200),
                 new SqlMetaData("IsVisible", System.Data.SqlDbType.Bit),
                 new SqlMetaData("IsAllowEditing", System.Data.SqlDbType.Bit)
                 );

            foreach (var grvDocDimensionsEntity in grvDocDimensionsEntityList)
            {
                fileRow.SetSqlString(0, grvDocDimensionsEntity.PDocID);
                fileRow.SetSqlInt32(1, grvDocDimensionsEntity.DocLineNo);
                fileRow.SetSqlInt32(2, grvDocDimensionsEntity.DimLineNo);
                fileRow.SetSqlInt32(3, grvDocDimensionsEntity.DimColNo);
                // Dimension values travel as Money, so they are kept to four decimal places.
                fileRow.SetSqlMoney(4, grvDocDimensionsEntity.Value);
                fileRow.SetSqlString(5, grvDocDimensionsEntity.DimColHeading);
                fileRow.SetSqlBoolean(6, grvDocDimensionsEntity.IsVisible);
                fileRow.SetSqlBoolean(7, grvDocDimensionsEntity.IsAllowEditing);
                yield return fileRow;
            }
        }

        /// <summary>
        /// Create SqlData Records For GRVDocDT
        /// </summary>
        /// <param name="grvDocDtList">grvDocDtList</param>
        /// <returns>IEnumerable of SqlDataRecord</returns>
        private IEnumerable<SqlDataRecord> CreateSqlDataRecordsForGRVDocDT(List<GRVDocDTEntity> grvDocDtList)
        {
            // Yields one voucher detail record per line for GRVDocDTTableType. The record is
            // reused across rows, and column positions must follow the metadata order exactly.
            int version = MobileDatabaseVersion;

            var metaData = new SqlMetaData[]{
                     new SqlMetaData("OrdPGDocID", System.Data.SqlDbType.NVarChar, 50),
                     new SqlMetaData("LineNo", System.Data.SqlDbType.Int),
                     new SqlMetaData("PartNumber", System.Data.SqlDbType.NVarChar, 50),
                     new SqlMetaData("Location", System.Data.SqlDbType.NVarChar, 10),
                     new SqlMetaData("PartDesc", System.Data.SqlDbType.NVarChar, 500),
                     new SqlMetaData("BuyQty", System.Data.SqlDbType.Money),
                     new SqlMetaData("BuyQtyRemain", System.Data.SqlDbType.Money),
                     new SqlMetaData("BuyUnit", System.Data.SqlDbType.NVarChar, 15),
                     new SqlMetaData("StockQty", System.Data.SqlDbType.Money),
                     new SqlMetaData("StockQtyRemain", System.Data.SqlDbType.Money),
                     new SqlMetaData("StockUnit", System.Data.SqlDbType.NVarChar, 15),
                     new SqlMetaData("Type", System.Data.SqlDbType.TinyInt),
                     new SqlMetaData("PriceEaExc", System.Data.SqlDbType.Money),
                     new SqlMetaData("LineTotExc", System.Data.SqlDbType.Money),
                     new SqlMetaData("LineTaxAmt", System.Data.SqlDbType.Money),
                     new SqlMetaData("TaxCode", System.Data.SqlDbType.NVarChar, 2),
                     new SqlMetaData("EaIncTax", System.Data.SqlDbType.Money),
                     new SqlMetaData("TotIncTax", System.Data.SqlDbType.Money),
                     new SqlMetaData("TaxObj", System.Data.SqlDbType.Image),
                     new SqlMetaData("Currency", System.Data.SqlDbType.NVarChar, 3),
                     new SqlMetaData("IsForeign", System.Data.SqlDbType.Bit),
                     new SqlMetaData("PriceEaExcF", System.Data.SqlDbType.Money),
                     new SqlMetaData("LineTotExcF", System.Data.SqlDbType.Money),
                     new SqlMetaData("LineTaxAmtF", System.Data.SqlDbType.Money),
                     new SqlMetaData("EaIncTaxF", System.Data.SqlDbType.Money),
                     new SqlMetaData("TotIncTaxF", System.Data.SqlDbType.Money),
                     new SqlMetaData("InvField1", System.Data.SqlDbType.NVarChar, 100),
                     new SqlMetaData("InvField2", System.Data.SqlDbType.NVarChar, 100),
                     new SqlMetaData("InvField3", System.Data.SqlDbType.NVarChar, 100),
                     new SqlMetaData("InvField4", System.Data.SqlDbType.NVarChar, 100),
                     new SqlMetaData("InvField5", System.Data.SqlDbType.NVarChar, 100),
                     new SqlMetaData("InvField6", System.Data.SqlDbType.NVarChar, 100),
                     new SqlMetaData("LineField1", System.Data.SqlDbType.NVarChar, 50),
                     new SqlMetaData("LineField2", System.Data.SqlDbType.NVarChar, 50),
                     new SqlMetaData("LineField3", System.Data.SqlDbType.NVarChar, 50),
                     new SqlMetaData("LineField4", System.Data.SqlDbType.NVarChar, 50),
                     new SqlMetaData("LineField5", System.Data.SqlDbType.NVarChar, 50),
                     new SqlMetaData("LineField6", System.Data.SqlDbType.NVarChar, 50),
                     new SqlMetaData("LineField7", System.Data.SqlDbType.NVarChar, 50),
                     new SqlMetaData("LineField8", System.Data.SqlDbType.NVarChar, 50),
                     new SqlMetaData("LineField9", System.Data.SqlDbType.NVarChar, 50),
                     new SqlMetaData("LineField10", System.Data.SqlDbType.NVarChar, 50),
                     new SqlMetaData("LineField11", System.Data.SqlDbType.NVarChar, 50),
                     new SqlMetaData("LineField12", System.Data.SqlDbType.NVarChar, 50),
                     new SqlMetaData("LineDiscPerc", System.Data.SqlDbType.Money),
                     new SqlMetaData("LineDiscAmt", System.Data.SqlDbType.Money),
                     new SqlMetaData("LineDiscAmtF", System.Data.SqlDbType.Money),
                     new SqlMetaData("DiscountTax", System.Data.SqlDbType.Bit),
                     new SqlMetaData("OrderSODocID", System.Data.SqlDbType.NVarChar, 50),
                     new SqlMetaData("ItemWeight", System.Data.SqlDbType.Money),
                     new SqlMetaData("VolumetricWeight", System.Data.SqlDbType.Money),
                     new SqlMetaData("TransactionFieldID",System.Data.SqlDbType.UniqueIdentifier),
                     new SqlMetaData("PartExtendedDesc", System.Data.SqlDbType.NVarChar, -1),
                     new SqlMetaData("BuyGRVQty",System.Data.SqlDbType.Money),
                     new SqlMetaData("StockGRVQtyRemain",System.Data.SqlDbType.Money)
            };

            // Optional columns are appended in version order, so their positions depend on the
            // database version. At version 1333 or later PutAwayQty is column 55 and
            // SODocItemLineNo is column 56.
            if (version >= 1321)
            {
                Array.Resize(ref metaData, metaData.Length + 1);
                metaData[(metaData.Length - 1)] = new SqlMetaData("PutAwayQty", System.Data.SqlDbType.Money);
            }

            // Checked separately from the 1321 column and appended after it.
            if (version >= 1333)
            {
                Array.Resize(ref metaData, metaData.Length + 1);
                metaData[(metaData.Length - 1)] = new SqlMetaData("SODocItemLineNo", System.Data.SqlDbType.Int);
            }

            SqlDataRecord fileRow = new SqlDataRecord(metaData);

            foreach (var grvDocDt in grvDocDtList)
            {
                fileRow.SetSqlString(0, grvDocDt.GRVOrderDocID);
                fileRow.SetSqlInt32(1, grvDocDt.LineNumber);
                fileRow.SetSqlString(2, grvDocDt.PartNumber);
                fileRow.SetSqlString(3, grvDocDt.Location);
                fileRow.SetSqlString(4, grvDocDt.PartDescription);
                fileRow.SetSqlMoney(5, grvDocDt.BuyQty);
                fileRow.SetSqlMoney(6, grvDocDt.BuyQtyRemain);
                fileRow.SetSqlString(7, grvDocDt.BuyUnit);
                fileRow.SetSqlMoney(8, grvDocDt.StockQty);
                fileRow.SetSqlMoney(9, grvDocDt.StockQtyRemain);
                fileRow.SetSqlString(10, grvDocDt.StockUnit);
                fileRow.SetSqlByte(11, grvDocDt.Type);
                fileRow.SetSqlMoney(12, grvDocDt.PriceEaExc);
                fileRow.SetSqlMoney(13, grvDocDt.LineTotalExc);
                fileRow.SetSqlMoney(14, grvDocDt.LineTaxAmount);
                fileRow.SetSqlString(15, grvDocDt.TaxCode);
                fileRow.SetSqlMoney(16, grvDocDt.EaIncTax);
                fileRow.SetSqlMoney(17, grvDocDt.TotalIncTax);
                fileRow.SetSqlBinary(18, grvDocDt.TaxObj);
                fileRow.SetSqlString(19, grvDocDt.Currency);
                fileRow.SetSqlBoolean(20, grvDocDt.IsForeign);
                fileRow.SetSqlMoney(21, grvDocDt.PriceEaExcF);
                fileRow.SetSqlMoney(22, grvDocDt.LineTotalExcF);
                fileRow.SetSqlMoney(23, grvDocDt.LineTaxAmountF);
                fileRow.SetSqlMoney(24, grvDocDt.EaIncTaxF);
                fileRow.SetSqlMoney(25, grvDocDt.TotalIncTaxF);
                fileRow.SetSqlString(26, grvDocDt.InvField1);
                fileRow.SetSqlString(27, grvDocDt.InvField2);
                fileRow.SetSqlString(28, grvDocDt.InvField3);
                fileRow.SetSqlString(29, grvDocDt.InvField4);
                fileRow.SetSqlString(30, grvDocDt.InvField5);
                fileRow.SetSqlString(31, grvDocDt.InvField6);
                fileRow.SetSqlString(32, grvDocDt.LineField1);
                fileRow.SetSqlString(33, grvDocDt.LineField2);
                fileRow.SetSqlString(34, grvDocDt.LineField3);
                fileRow.SetSqlString(35, grvDocDt.LineField4);
                fileRow.SetSqlString(36, grvDocDt.LineField5);
                fileRow.SetSqlString(37, grvDocDt.LineField6);
                fileRow.SetSqlString(38, grvDocDt.LineField7);
                fileRow.SetSqlString(39, grvDocDt.LineField8);
                fileRow.SetSqlString(40, grvDocDt.LineField9);
                fileRow.SetSqlString(41, grvDocDt.LineField10);
                fileRow.SetSqlString(42, grvDocDt.LineField11);
                fileRow.SetSqlString(43, grvDocDt.LineField12);
                fileRow.SetSqlMoney(44, grvDocDt.LineDiscountPercentage);
                fileRow.SetSqlMoney(45, grvDocDt.DiscountAmount);
                fileRow.SetSqlMoney(46, grvDocDt.DiscountAmountF);
                fileRow.SetSqlBoolean(47, grvDocDt.IsDiscountTax);
                fileRow.SetSqlString(48, grvDocDt.OrderSODocID);
                fileRow.SetSqlMoney(49, grvDocDt.ItemWeight);
                fileRow.SetSqlMoney(50, grvDocDt.VolumetricWeight);
                fileRow.SetSqlGuid(51, grvDocDt.TransactionFieldID);
                fileRow.SetSqlString(52, grvDocDt.PartExtendedDesc);
                fileRow.SetSqlMoney(53, grvDocDt.BuyGRVQtyRemain);
                fileRow.SetSqlMoney(54, grvDocDt.StockGRVQtyRemain);

                // These indexes match the resized metadata only because the appends above happen
                // in the same order and under the same version tests.
                if (version >= 1321)
                {
                    fileRow.SetSqlMoney(55, grvDocDt.PutAwayQty);
                }

                if (version >= 1333)
                {
                    fileRow.SetSqlInt32(56, grvDocDt.SODocItemLineNo);
                }
                

                yield return fileRow;
            }
        }

        /// <summary>
        /// Create SqlData Records For SerialNumberTracking
        /// </summary>
        /// <param name="serialNumberTrackingEntity">serialNumberTrackingEntity</param>
        /// <returns>IEnumerable of SqlDataRecord</returns>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForSerialNumberTracking(IEnumerable<SerialNumberTrackingEntity> serialNumberTrackingEntity)
        {
            // Yields one tracking record per serial or lot for SerialNumberTrackingTableType,
            // reusing one SqlDataRecord.
            SqlDataRecord lineRow = new SqlDataRecord(
                    new SqlMetaData("PartNumber", System.Data.SqlDbType.NVarChar, 50),
                    new SqlMetaData("SerialNumber", System.Data.SqlDbType.NVarChar, 100),
                    new SqlMetaData("UserName", System.Data.SqlDbType.NVarChar, 20),
                    new SqlMetaData("SerialLotType", System.Data.SqlDbType.TinyInt),
                    new SqlMetaData("SerialLotQty", System.Data.SqlDbType.Money),
                    new SqlMetaData("DocID", System.Data.SqlDbType.NVarChar, 50),
                    new SqlMetaData("LineNo", System.Data.SqlDbType.Int),
                    new SqlMetaData("Qty", System.Data.SqlDbType.Money),
                    new SqlMetaData("Location", System.Data.SqlDbType.NVarChar, 10),
                    new SqlMetaData("Status", System.Data.SqlDbType.TinyInt),
                    new SqlMetaData("IsExpiryDate", System.Data.SqlDbType.Bit),
                    new SqlMetaData("ExpiryDate", System.Data.SqlDbType.SmallDateTime),
                    new SqlMetaData("IsDimensionExist", System.Data.SqlDbType.Bit),
                    new SqlMetaData("DimensionDate", System.Data.SqlDbType.SmallDateTime),
                    new SqlMetaData("UpdatedDate", System.Data.SqlDbType.SmallDateTime),
                    new SqlMetaData("BinID",System.Data.SqlDbType.BigInt)
            );

            foreach (var snTrackingEntity in serialNumberTrackingEntity)
            {
                lineRow.SetSqlString(0, snTrackingEntity.PartNumber);
                lineRow.SetSqlString(1, snTrackingEntity.SerialNumber);
                lineRow.SetSqlString(2, snTrackingEntity.UserName);
                lineRow.SetSqlByte(3, snTrackingEntity.Type);
                lineRow.SetSqlMoney(4, snTrackingEntity.SerialLotQty);
                lineRow.SetSqlString(5, snTrackingEntity.DocID);
                lineRow.SetSqlInt32(6, snTrackingEntity.LineNo);
                lineRow.SetSqlMoney(7, snTrackingEntity.Qty);
                lineRow.SetSqlString(8, snTrackingEntity.Location);
                lineRow.SetSqlByte(9, snTrackingEntity.Status);
                lineRow.SetSqlBoolean(10, snTrackingEntity.Isexpired);
                lineRow.SetSqlDateTime(11, snTrackingEntity.ExpiryDate == null
                    ? SqlDateTime.Null : Convert.ToDateTime(snTrackingEntity.ExpiryDate));
                lineRow.SetSqlBoolean(12, snTrackingEntity.IsDimensionExist);
                lineRow.SetSqlDateTime(13, snTrackingEntity.DimensionDate == null
                   ? SqlDateTime.Null : Convert.ToDateTime(snTrackingEntity.DimensionDate));
                // UpdatedDate is sent as SmallDateTime, so it is stored to the minute.
                lineRow.SetSqlDateTime(14, Convert.ToDateTime(snTrackingEntity.UpdatedDate));
                lineRow.SetInt64(15, snTrackingEntity.BinID);
                yield return lineRow;
            }
        }

        /// <summary>
        /// Create SqlData Records For InvLotExt Update
        /// </summary>
        /// <param name="invLotExtEntityForUpdate">invLotExtEntityForUpdate</param>
        /// <returns>IEnumerable of SqlDataRecord</returns>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvLotExtUpdate(IEnumerable<InvLotExtEntity> invLotExtEntityForUpdate)
        {
            // Its columns must stay identical to CreateSqlDataRecordsForInvLotExtInsert, because
            // both feed parameters declared as InvLotExtTableType.
            SqlDataRecord lineRow = new SqlDataRecord(
                    new SqlMetaData("PartNumber", System.Data.SqlDbType.NVarChar, 50),
                    new SqlMetaData("LotNumber", System.Data.SqlDbType.NVarChar, 100),
                    new SqlMetaData("LocName", System.Data.SqlDbType.NVarChar, 10),
                    new SqlMetaData("Qty", System.Data.SqlDbType.Money),
                    new SqlMetaData("IsExpiryDate", System.Data.SqlDbType.Bit),
                    new SqlMetaData("ExpiryDate", System.Data.SqlDbType.SmallDateTime),
                    new SqlMetaData("UpdatedDate", System.Data.SqlDbType.DateTime),
                    new SqlMetaData("BinID", System.Data.SqlDbType.BigInt)
            );

            foreach (var invLotExt in invLotExtEntityForUpdate)
            {
                lineRow.SetSqlString(0, invLotExt.PartNumber);
                lineRow.SetSqlString(1, invLotExt.LotNumber);
                lineRow.SetSqlString(2, invLotExt.LocationName);
                lineRow.SetSqlMoney(3, invLotExt.Quantity);
                lineRow.SetSqlBoolean(4, invLotExt.IsExpiryDate);
                lineRow.SetSqlDateTime(5, invLotExt.ExpiryDate == null
                    ? SqlDateTime.Null : Convert.ToDateTime(invLotExt.ExpiryDate));
                lineRow.SetSqlDateTime(6, invLotExt.UpdatedDate);
                lineRow.SetInt64(7, invLotExt.BinId);
                yield return lineRow;
            }
        }

        /// <summary>
        /// Create SqlData Records For InvLotExt Insert
        /// </summary>
        /// <param name="invLotExtEntityForInsert">invLotExtEntityForInsert</param>
        /// <returns>IEnumerable of SqlDataRecord</returns>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvLotExtInsert(IEnumerable<InvLotExtEntity> invLotExtEntityForInsert)
        {
            // Builds the same shape as the update records, since both lists use the
            // InvLotExtTableType table type.
            SqlDataRecord lineRow = new SqlDataRecord(
                    new SqlMetaData("PartNumber", System.Data.SqlDbType.NVarChar, 50),
                    new SqlMetaData("LotNumber", System.Data.SqlDbType.NVarChar, 100),
                    new SqlMetaData("LocName", System.Data.SqlDbType.NVarChar, 10),
                    new SqlMetaData("Qty", System.Data.SqlDbType.Money),
                    new SqlMetaData("IsExpiryDate", System.Data.SqlDbType.Bit),
                    new SqlMetaData("ExpiryDate", System.Data.SqlDbType.SmallDateTime),
                    new SqlMetaData("UpdatedDate", System.Data.SqlDbType.DateTime),
                    new SqlMetaData("BinID", System.Data.SqlDbType.BigInt)
            );

            foreach (var invLotExt in invLotExtEntityForInsert)
            {
                lineRow.SetSqlString(0, invLotExt.PartNumber);
                lineRow.SetSqlString(1, invLotExt.LotNumber);
                lineRow.SetSqlString(2, invLotExt.LocationName);
                lineRow.SetSqlMoney(3, invLotExt.Quantity);
                lineRow.SetSqlBoolean(4, invLotExt.IsExpiryDate);
                lineRow.SetSqlDateTime(5, invLotExt.ExpiryDate == null
                   ? SqlDateTime.Null : Convert.ToDateTime(invLotExt.ExpiryDate));
                lineRow.SetSqlDateTime(6, invLotExt.UpdatedDate);
                lineRow.SetInt64(7, invLotExt.BinId);
                yield return lineRow;
            }
        }

        /// <summary>
        /// Create SqlData Records For InvSerialExt Update
        /// </summary>
        /// <param name="invSerialExtEntityForUpdate">invSerialExtEntityForUpdate</param>
        /// <returns>IEnumerable of SqlDataRecord</returns>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvSerialExtUpdate(IEnumerable<InvSerialExtEntity> invSerialExtEntityForUpdate)
        {
            // Yields one record per existing serial to update, reusing one SqlDataRecord for each
            // row.
            SqlDataRecord lineRow = new SqlDataRecord(
                    new SqlMetaData("PartNumber", System.Data.SqlDbType.NVarChar, 50),
                    new SqlMetaData("SerialNumber", System.Data.SqlDbType.NVarChar, 100),
                    new SqlMetaData("LocName", System.Data.SqlDbType.NVarChar, 10),
                    new SqlMetaData("Qty", System.Data.SqlDbType.Money),
                    new SqlMetaData("Status", System.Data.SqlDbType.Int),
                    new SqlMetaData("DocID", System.Data.SqlDbType.NVarChar, 50),
                    new SqlMetaData("UpdatedDate", System.Data.SqlDbType.SmallDateTime),
                    new SqlMetaData("BinID", System.Data.SqlDbType.BigInt)
            );

            foreach (var invSerialExt in invSerialExtEntityForUpdate)
            {
                lineRow.SetSqlString(0, invSerialExt.PartNumber);
                lineRow.SetSqlString(1, invSerialExt.SerialNumber);
                lineRow.SetSqlString(2, invSerialExt.LocationName);
                lineRow.SetSqlMoney(3, invSerialExt.Quantity);
                lineRow.SetSqlInt32(4, invSerialExt.Status);
                lineRow.SetSqlString(5, invSerialExt.DocID);
                lineRow.SetSqlDateTime(6, invSerialExt.UpdatedDate);
                yield return lineRow;
            }
        }

        /// <summary>
        /// Create SqlData Records For InvSerialExt Insert
        /// </summary>
        /// <param name="invSerialExtEntityForInsert">invSerialExtEntityForInsert</param>
        /// <returns>IEnumerable of SqlDataRecord</returns>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvSerialExtInsert(IEnumerable<InvSerialExtEntity> invSerialExtEntityForInsert)
        {
            // Yields one record per new serial, including its dimension flag and text, reusing one
            // SqlDataRecord.
            SqlDataRecord lineRow = new SqlDataRecord(
                    new SqlMetaData("PartNumber", System.Data.SqlDbType.NVarChar, 50),
                    new SqlMetaData("SerialNumber", System.Data.SqlDbType.NVarChar, 100),
                    new SqlMetaData("LocName", System.Data.SqlDbType.NVarChar, 10),
                    new SqlMetaData("Qty", System.Data.SqlDbType.Money),
                    new SqlMetaData("Status", System.Data.SqlDbType.Int),
                    new SqlMetaData("DocID", System.Data.SqlDbType.NVarChar, 50),
                    new SqlMetaData("UpdatedDate", System.Data.SqlDbType.SmallDateTime),
                    new SqlMetaData("IsDimensionExist", System.Data.SqlDbType.Bit),
                    new SqlMetaData("Dimension", System.Data.SqlDbType.NVarChar, -1),
                    new SqlMetaData("BinID", System.Data.SqlDbType.BigInt)
            );

            foreach (var invSerialExt in invSerialExtEntityForInsert)
            {
                lineRow.SetSqlString(0, invSerialExt.PartNumber);
                lineRow.SetSqlString(1, invSerialExt.SerialNumber);
                lineRow.SetSqlString(2, invSerialExt.LocationName);
                lineRow.SetSqlMoney(3, invSerialExt.Quantity);
                lineRow.SetSqlInt32(4, invSerialExt.Status);
                lineRow.SetSqlString(5, invSerialExt.DocID);
                lineRow.SetSqlDateTime(6, invSerialExt.UpdatedDate);
                lineRow.SetSqlBoolean(7, invSerialExt.IsDimensionExist);
                lineRow.SetSqlString(8, invSerialExt.Dimension);
                yield return lineRow;
            }
        }

        /// <summary>
        /// Create SqlData Records for GRV Doc DT Bin
        /// </summary>
        /// <param name="grvDocDtSerialList">grvDocDtSerialList</param>
        /// <returns>IEnumerable of SqlDataRecord</returns>
        private IEnumerable<SqlDataRecord> CreateSqlDataRecordsForGRVDocDTBin(List<InvDocDTBinEntity> grvDocDtSerialList)
        {
            // Yields one bin record per row for GRVDocDTBinTableType, reusing one SqlDataRecord.
            SqlDataRecord fileRow = new SqlDataRecord(
                new SqlMetaData("DocId", System.Data.SqlDbType.NVarChar, 50),
                new SqlMetaData("LineNo", System.Data.SqlDbType.Int),
                new SqlMetaData("BinID", System.Data.SqlDbType.BigInt),
                new SqlMetaData("Qty", System.Data.SqlDbType.Money),
                new SqlMetaData("IsPickingBin", System.Data.SqlDbType.Bit));

            foreach (var grvDocDtSerial in grvDocDtSerialList)
            {
                fileRow.SetSqlString(0, grvDocDtSerial.DocId);
                fileRow.SetSqlInt32(1, grvDocDtSerial.LineNo);
                fileRow.SetInt64(2, grvDocDtSerial.BinId);
                fileRow.SetSqlMoney(3, grvDocDtSerial.Qty);
                fileRow.SetSqlBoolean(4, grvDocDtSerial.PickingBin);
                yield return fileRow;
            }
        }

        /// <summary>
        /// On SQL Server, sends every dimension row in one table-valued call, together with the
        /// delete-first flag and the voucher number. Other providers insert the rows one at a time
        /// through GRVDocDimensionsInsert and do not use those two arguments.
        /// </summary>
        private void GRVDocDimensionsDataInsert(List<PurchaseDocDimensionsEntity> grvDocDimensionsEntityList, bool isDeleteRecordFirst, string documentNumber)
        {
            try
            {
                // An empty list is sent as a null table value, which ADO.NET requires instead of
                // an empty record sequence.
                if (_dBContext.ProviderType == DataProvider.SqlServer)
                {
                    SqlParameter tvpParamGRVDocDimensionsEntity = new SqlParameter
                    {
                        ParameterName = "@GRVDocDimensionsData",
                        SqlDbType = System.Data.SqlDbType.Structured,
                        Value = grvDocDimensionsEntityList.Any() ? CreateSqlDataRecords(grvDocDimensionsEntityList) : null,
                        TypeName = "GRVDocDimensionsTableType"
                    };

                    _dBContext.ExecuteWithStoreProcedure("InsertGRVDocDimensions @GRVDocDimensionsData, @IsDeleteRecordFirst ,@DocumentNumber",
                        tvpParamGRVDocDimensionsEntity,
                        new SqlParameter("IsDeleteRecordFirst", SqlDbType.Bit) { Value = isDeleteRecordFirst },
                        new SqlParameter("DocumentNumber", System.Data.SqlDbType.NVarChar) { Value = documentNumber });

                    _dBContext.Save();
                }
                else
                {
                    // Each row is saved separately, so an empty list writes nothing on these
                    // providers.
                    foreach (var item in grvDocDimensionsEntityList)
                    {
                        _dBContext.ProcedureName = "GRVDocDimensionsInsert";

                        _dBContext.CreateParameters();

                        _dBContext.AddParameters("InvDocID", item.PDocID);
                        _dBContext.AddParameters("DocLineNo", item.DocLineNo);
                        _dBContext.AddParameters("DimLineNo", item.DimLineNo);
                        _dBContext.AddParameters("DimColNo", item.DimColNo);
                        _dBContext.AddParameters("Value", item.Value);
                        _dBContext.AddParameters("DimColHeading", item.DimColHeading);
                        _dBContext.AddParameters("IsVisible", item.IsVisible);
                        _dBContext.AddParameters("IsAllowEditing", item.IsAllowEditing);

                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                        _dBContext.Save();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
        /// <summary>
        /// Update POData
        /// </summary>
        /// <param name="grvDoc">GRVDocEntity</param>
        private void UpdatePurchaseOrder(GRVDocEntity grvDoc)
        {
            try
            {

                // Applies the receipt to the order. When adjusting, it runs only if the order is
                // still open and quantities moved. It then loads the open order lines and, for a
                // new receipt, writes the remaining quantities. Finally it clears a completed
                // order or puts an incomplete one on back order when cancelBackOrder is set.
                PurchaseOrderDocEntity purchaseOrderDoc = grvDoc.PurchaseOrderDocEntity;

                bool allowReceiving = false;

                long pOQtyDifference = 0;

                bool cancelBackOrder = grvDoc.CancelBackOrder;

                // Adjusting first checks the order after the earlier voucher. A null result leaves
                // receiving disallowed, so the order is left alone.
                if (grvDoc.IsAdjusting)
                {
                    var pOQtyAfterGRV = CheckPOQtyAfterGRV(purchaseOrderDoc.PurchaseOrderDocID);

                    if (pOQtyAfterGRV != null)
                    {
                        allowReceiving = !pOQtyAfterGRV.IsCleared;

                        pOQtyDifference = pOQtyAfterGRV.POQtyDifference;
                    }
                }

                // A new receipt always updates the order. An adjustment does so only when the
                // order is not cleared and the quantity difference is above zero.
                if (!grvDoc.IsAdjusting || (allowReceiving && pOQtyDifference > 0))
                {
                    // An adjustment first resets the remaining quantities on the order in the
                    // database, before the open lines are loaded below.
                    if (allowReceiving && pOQtyDifference > 0)
                    {
                        UpdateRemainPOQty(purchaseOrderDoc.PurchaseOrderDocID);
                    }

                    clPOConvert POConvert = new clPOConvert();

                    // Only lines with both buy and stock quantities still outstanding are loaded.
                    // A fully received line is absent from POConvert.
                    var purchaseOrderDocDt = _dBContext.Repository<tblOrderDocPDT>().Table().Where(x => x.strOrdPDocID ==
                        purchaseOrderDoc.PurchaseOrderDocID && x.decBuyQtyRemain != 0 && x.decStockQtyRemain != 0).
                        Select(z => new clPOLines
                        {
                            PartNumber = z.strPartNumber,
                            LineNo = z.intLineNo,
                            QtyOriginalBuy = z.decBuyQty,
                            QtyOriginalBuyRemain = z.decBuyQtyRemain,
                            QtyOriginal = z.decStockQty,
                            QtyRemaining = z.decStockQtyRemain,
                            Location = z.strLocation
                        }).ToList();

                    foreach (var poLine in purchaseOrderDocDt)
                    {
                        POConvert.Add(poLine);
                    }

                    // Received quantities are applied only to a new receipt. An adjustment just
                    // checks completion against the lines loaded.
                    if (!grvDoc.IsAdjusting)
                    {
                        foreach (var item in purchaseOrderDoc.PurchaseOrderDocDTList)
                        {
                            var lineNo = item.LineNumber;

                            // Every received line must still be open on the order, or the whole
                            // receipt is refused.
                            if (!POConvert.LineExists(lineNo))
                            {
                                throw new InvalidUserOperationException(ExceptionMessage.CantConvertLine);
                            }
                            POConvert.POLinesByLineNo(lineNo).QtyONINVOICEBUY = item.BuyQtyRemain;

                            POConvert.POLinesByLineNo(lineNo).QtyONINVOICESTOCK = item.StockQtyRemain;
                        }

                        // The remaining quantities computed from the received ones are written
                        // back before the completion check.
                        UpdateOrderDocPDTData(POConvert, purchaseOrderDoc.PurchaseOrderDocID);

                        // cancelBackOrder becomes true when any line still has buy quantity
                        // outstanding, partial deliveries are set to Allow, and the user did not
                        // ask to cancel the back order.
                        foreach (clPOLines item in POConvert)
                        {
                            if (item.ReturnQtyRemainingBuy() > 0 && grvDoc.PartDeliveriesRequired ==
                                (int)ARPartialBackordersEnum.Allow && !grvDoc.CancelBackOrder)
                            {
                                cancelBackOrder = true;
                            }
                        }
                    }

                    // A completed order is cleared. Otherwise the order goes on back order only
                    // when cancelBackOrder is true.
                    if (POConvert.POCompleted())
                    {
                        ClearPO(purchaseOrderDoc.PurchaseOrderDocID);
                    }
                    else if (cancelBackOrder)
                    {
                        UpdatePOOnBackOrder(purchaseOrderDoc.PurchaseOrderDocID, grvDoc.UserName);
                    }
                }


            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Check POQty After GRV
        /// </summary>
        /// <param name="purchaseOrderDocID">purchaseOrderDocID</param>
        /// <returns>POQtyAfterGRVEntity</returns>
        public POQtyAfterGRVEntity CheckPOQtyAfterGRV(string purchaseOrderDocID)
        {
            try
            {
                // Returns the first row of the order's state after receiving, or null when the
                // procedure returns none.
                _dBContext.ProcedureName = "CheckPOQtyAfterGRV";

                _dBContext.CreateParameters();

                _dBContext.AddParameters("DocNumber", purchaseOrderDocID);

                return _dBContext.ExecWithStoreProcedure<POQtyAfterGRVEntity>
                    (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Update OnOrder
        /// </summary>
        /// <param name="purchaseOrderDocID">purchaseOrderDocID</param>
        private void UpdateOnOrder(string purchaseOrderDocID)
        {
            // Recalculates the on-order stock figures for this order.
            InvOnOrder InvOnOrder1 = new InvOnOrder();

            InvOnOrder1.SyncOnOrder(false, purchaseOrderDocID, null, false);
        }

        /// <summary>
        /// UpdateVendors Open Order
        /// </summary>
        /// <param name="vendorName">vendorName</param>
        private void UpdateVendorsOpenOrder(string vendorName)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateVendorsOpenOrders";

                _dBContext.CreateParameters();

                // The same vendor is passed as both Vend1 and Vend2 to UpdateVendorsOpenOrders.
                _dBContext.AddParameters("Vend1", vendorName);

                _dBContext.AddParameters("Vend2", vendorName);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                _dBContext.Save();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// UpdateLast IDs
        /// </summary>
        /// <param name="grvDoc">GRVDocEntity</param>
        private void UpdateLastIDs(GRVDocEntity grvDoc)
        {
            try
            {
                // Adjustments reuse an existing voucher number, so the counter is stored only for
                // new receipts.
                if (!grvDoc.IsAdjusting)
                {
                    long nextGRVNumber = grvDoc.NextGRVNumber;

                    _dBContext.ProcedureName = "UpdateGRVLastIDs";

                    _dBContext.CreateParameters();

                    _dBContext.AddParameters("NextGRNumber", nextGRVNumber);

                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                    _dBContext.Save();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Update Remain POQty
        /// </summary>
        /// <param name="purchaseOrderDocID">purchaseOrderDocID</param>
        private void UpdateRemainPOQty(string purchaseOrderDocID)
        {
            try
            {
                // Resets the remaining quantities of the order in the database before an
                // adjustment reloads its lines.
                _dBContext.ProcedureName = "UpdateRemainPOQty";

                _dBContext.CreateParameters();

                _dBContext.AddParameters("DocNumber", purchaseOrderDocID);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                _dBContext.Save();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Update OrderDocPDT Data
        /// </summary>
        /// <param name="POClear">POClear</param>
        /// <param name="purchaseOrderDocID">purchaseOrderDocID</param>
        private void UpdateOrderDocPDTData(clPOConvert POClear, string purchaseOrderDocID)
        {
            try
            {
                // Writes only on SQL Server. An empty POConvert is sent as a null table value.
                if (_dBContext.ProviderType == DataProvider.SqlServer)
                {
                    SqlParameter tvpPOClearData = new SqlParameter
                    {
                        ParameterName = "@POClearDTData",
                        SqlDbType = System.Data.SqlDbType.Structured,
                        Value = POClear != null && POClear.Count > 0 ? CreateSqlDataRecordsForPOUpdate(POClear, purchaseOrderDocID) : null,
                        TypeName = "POClearTableType"
                    };

                    _dBContext.ExecuteWithStoreProcedure("UpdatePODocDTforGRVByPOClear @POClearDTData", tvpPOClearData);

                    _dBContext.Save();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Create SqlData Records For POUpdate
        /// </summary>
        /// <param name="POClear">POClear</param>
        /// <param name="purchaseOrderDocID">purchaseOrderDocID</param>
        /// <returns>IEnumerable of SqlDataRecord</returns>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForPOUpdate(clPOConvert POClear, string purchaseOrderDocID)
        {
            // Yields one record per order line with its remaining buy and stock quantities, the
            // order number and the line number. The same SqlDataRecord is reused for each line.
            SqlDataRecord lineRow = new SqlDataRecord(new SqlMetaData("BuyRemain", System.Data.SqlDbType.Money),
                    new SqlMetaData("StockRemain", System.Data.SqlDbType.Money),
                    new SqlMetaData("PONumber", System.Data.SqlDbType.NVarChar, 100),
                    new SqlMetaData("LineNo", System.Data.SqlDbType.Int));

            foreach (clPOLines PODTLine in POClear)
            {
                lineRow.SetSqlMoney(0, PODTLine.ReturnQtyRemainingBuy());
                lineRow.SetSqlMoney(1, PODTLine.ReturnQtyRemainingStock());
                lineRow.SetSqlString(2, purchaseOrderDocID);
                lineRow.SetSqlInt32(3, PODTLine.LineNo);
                yield return lineRow;
            }
        }

        /// <summary>
        /// ClearPO
        /// </summary>
        /// <param name="purchaseOrderDocID">purchaseOrderDocID</param>
        private void ClearPO(string purchaseOrderDocID)
        {
            try
            {
                // Marks the order as cleared once every line is fully received.
                _dBContext.ProcedureName = "UpdatePOClear";

                _dBContext.CreateParameters();

                _dBContext.AddParameters("DocNumber", purchaseOrderDocID);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                _dBContext.Save();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// UpdatePOOnBackOrder
        /// </summary>
        /// <param name="purchaseOrderDocID">purchaseOrderDocID</param>
        /// <param name="userName">userName</param>
        private void UpdatePOOnBackOrder(string purchaseOrderDocID, string userName)
        {
            try
            {
                // Puts the order on back order and records the user and the current local time.
                _dBContext.ProcedureName = "UpdatePOOnBackOrder";

                _dBContext.CreateParameters();

                _dBContext.AddParameters("DocNumber", purchaseOrderDocID);

                _dBContext.AddParameters("UserName", userName);

                _dBContext.AddParameters("SystemDate", DateTime.Now);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                _dBContext.Save();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Save Authorization Tracking
        /// </summary>
        /// <param name="docNumber">docNumber</param>
        /// <param name="authorizeTrackingList">authorizeTrackingList</param>
        private void SaveAuthorizationTracking(string docNumber, List<AuthorizeTrackingEntity> authorizeTrackingList)
        {
            // Stores the authorisation entries against the voucher number.
            AuthorizeTracking authTracking = new AuthorizeTracking();
            authTracking.Save(docNumber, authorizeTrackingList);
        }

        /// <summary>
        /// AddRevision Details
        /// </summary>
        /// <param name="grvDocId">grvDocId</param>
        /// <param name="transactionType">transactionTypee</param>
        private void AddRevisionDetails(string grvDocId, int transactionType)
        {
            try
            {
                // The revision id is the highest existing entry id plus one, taken from the whole
                // revision table. For example, a highest id of 57 gives 58.
                long docEntryID = _dBContext.Repository<tblInvoiceDocREV>().Table().Max(a => a.lngEntID + 1);

                // The revision reference is this voucher's highest revision number plus one; for
                // example, 2 gives 3.
                int revisionNumber = Convert.ToInt32(_dBContext.Repository<tblInvoiceDocREV>().Table().
                    Where(x => x.strInvDocID == grvDocId).Max(a => a.intRevisionNumber + 1));

                int moduleType = (int)Settings.mEntEnums.PL_RevisionDocumentModuleType.GreenGRV;

                if (transactionType == (int)Common.Enums.TransactionType.GRV)
                {
                    moduleType = (int)Settings.mEntEnums.PL_RevisionDocumentModuleType.GreenGRV;
                }

                // Adds the revision header and detail through InsertInvoiceDocREVAndREVDT, marked
                // as created actual.
                _dBContext.ProcedureName = "InsertInvoiceDocREVAndREVDT";

                _dBContext.CreateParameters();

                _dBContext.AddParameters("DocumentNumber", grvDocId);

                _dBContext.AddParameters("RevID", docEntryID);

                _dBContext.AddParameters("ReferenceNumber", revisionNumber);

                _dBContext.AddParameters("Module", moduleType);

                _dBContext.AddParameters("RevisionNumberStatus", Settings.mEntEnums.PL_DocumentRevisionStatus.CreateActual);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                _dBContext.Save();
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region BrowseMethods

        /// <summary>
        /// Get GRV Order Doc Data
        /// </summary>
        /// <param name="docNumber">docNumber</param>
        /// <returns>GRVOrderDocEntity</returns>
        public GRVOrderDocEntity GetGRVOrderDocData(string docNumber)
        {
            try
            {
                // Loads a saved voucher for browsing: header, detail lines and serial rows, plus
                // hidden columns, serial setup and vendor settings. Unlike the order loader, it
                // attaches no dimensions. Returns null when the voucher is unknown.
                var grvOrderDocEntity = GetGRVOrderDocByDocNumber(docNumber);

                if (grvOrderDocEntity != null)
                {
                    // Materialised so the serial rows can be filtered again for each line in the
                    // loop.
                    var grvDocDocDTEntity = GetGRVOrderDocDTByDocNumber(docNumber).ToList();

                    var grvOrderDocDocDTSerialEntities = GetGRVOrderDocDTSerialDataByDocNumber(docNumber).ToList();

                    POHiddenColumnsEntity hiddenInvColumns = new POHiddenColumnsEntity();

                    VendorEntity vendorSettings = GetVendorSettings(grvOrderDocEntity.VendorName);

                    SerialInfoEntity serialInfo = new SerialInfoEntity();
                    foreach (var item in grvDocDocDTEntity)
                    {

                        var lineNumber = item.LineNumber;

                        var partNumber = item.PartNumber;

                        List<SerialNumberEntity> userSerialData = new List<SerialNumberEntity>();

                        // Serial rows are attached to every serial line, whatever has been
                        // received.
                        if (item.IsSerialType)
                        {
                            foreach (var serials in grvOrderDocDocDTSerialEntities.Where(x => x.LineNumber == lineNumber).ToList())
                            {
                                SerialNumberEntity serialNumber = new SerialNumberEntity();

                                // An empty or null SerialPartString yields status 0 and no
                                // LastDoc. A non-empty value must still have three characters and
                                // a leading digit.
                                string lastDocStatus = string.IsNullOrEmpty(serials.SerialPartString) ? string.Empty : serials.SerialPartString.Substring(0, 3);

                                string lastDocNumber = string.IsNullOrEmpty(serials.SerialPartString) ? string.Empty : serials.SerialPartString.Substring(1);

                                int digit1 = string.IsNullOrEmpty(serials.SerialPartString) ? 0 : Convert.ToInt32(lastDocStatus.Substring(0, 1));

                                if (!string.IsNullOrEmpty(lastDocStatus))
                                {
                                    int buyingDocStatus = 0;

                                    buyingDocStatus = Convert.ToInt32(Settings.mEntEnums.PL_SerialNumberStatus.Stock);

                                    if (digit1 != buyingDocStatus || string.Compare(docNumber, lastDocNumber) != 0)
                                    {
                                        serialNumber.LastDoc = lastDocStatus.Substring(1, 2);
                                    }
                                }
                                serialNumber.LastStatus = digit1;
                                serialNumber.LineNumber = item.LineNumber;
                                serialNumber.SerialNumber = serials.SerialNumber;
                                serialNumber.Location = item.Location;
                                serialNumber.Quantity = serials.Qty;
                                serialNumber.Unit = serials.Unit;
                                serialNumber.IsExpiryDateExists = serials.IsExpiry;
                                if (serials.IsExpiry)
                                {
                                    serialNumber.ExpiryDate = serials.ExpiryDate;
                                }
                                serialNumber.InvSerialType = Convert.ToString(serials.SerialType);
                                serialNumber.SerialLotType = serials.SerialLotType;
                                // Saved voucher rows also carry the put-away quantity and bin,
                                // which the order loader does not copy.
                                serialNumber.PutAwayQty = serials.PutAwayQty;
                                serialNumber.BinId = serials.BinID;

                                userSerialData.Add(serialNumber);
                            }
                        }
                        
                        // As in the order loader, only the last line's hidden columns reach the
                        // header.
                        hiddenInvColumns = GetHiddenColumns(partNumber);

                        if (item.IsSerialType)
                        {
                            serialInfo = GetSerialInfoByPartnumber(partNumber);
                        }
                        item.SerialInfo = serialInfo;
                        item.UserSerialData = userSerialData;
                    }

                    // The header receives the same list whose lines were filled in above.
                    grvOrderDocEntity.GRVOrderDocDTList = grvDocDocDTEntity;
                    grvOrderDocEntity.HiddenInvColumns = hiddenInvColumns;
                    grvOrderDocEntity.VendorSettings = vendorSettings;

                    return grvOrderDocEntity;
                }

                return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// GetGRVOrderDocByDocNumber
        /// </summary>
        /// <param name="docNumber">docNumber</param>
        /// <returns>GRVOrderDocEntity</returns>
        public GRVOrderDocEntity GetGRVOrderDocByDocNumber(string docNumber)
        {
            try
            {
                // Returns the first voucher header row for the number, or null.
                _dBContext.ProcedureName = "GetGRVOrderDocByDocNumber";

                _dBContext.CreateParameters();

                _dBContext.AddParameters("DocNumber", docNumber);

                return _dBContext.ExecWithStoreProcedure<GRVOrderDocEntity>
                    (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// GetGRVOrderDocDTByDocNumber
        /// </summary>
        /// <param name="docNumber">docNumber</param>
        /// <returns>List of GRVDocDTEntity</returns>
        public IEnumerable<GRVDocDTEntity> GetGRVOrderDocDTByDocNumber(string docNumber)
        {
            try
            {
                // Returns all detail lines of the saved voucher.
                _dBContext.ProcedureName = "GetGRVOrderDocDTByDocNumber";

                _dBContext.CreateParameters();

                _dBContext.AddParameters("DocNumber", docNumber);

                return _dBContext.ExecWithStoreProcedure<GRVDocDTEntity>
                    (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// GetGRVOrderDocDTSerialDataByDocNumber
        /// </summary>
        /// <param name="docNumber">docNumber</param>
        /// <returns>List of GRVDocDTSerialEntity</returns>
        public IEnumerable<GRVDocDTSerialEntity> GetGRVOrderDocDTSerialDataByDocNumber(string docNumber)
        {
            try
            {
                // Returns the serial and lot rows of the saved voucher. GetGRVOrderDocData matches
                // them to lines by LineNumber.
                _dBContext.ProcedureName = "GetGRVDocDTSerialDataByDocNumber";

                _dBContext.CreateParameters();

                _dBContext.AddParameters("DocNumber", docNumber);

                return _dBContext.ExecWithStoreProcedure<GRVDocDTSerialEntity>
                    (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
