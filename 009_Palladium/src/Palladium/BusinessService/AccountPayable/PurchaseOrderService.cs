/*
 * Saves purchase orders and requisitions with their lines, project links, dimension values and
 * attached documents. It also runs the requisition approval and notification steps and renders an
 * order as a PDF for captured delivery notes. AddOrder wraps the header write, the line writes and
 * the follow-up updates in one TransactionScope. A throw from any step, such as ClearPORequisition
 * finding the requisition already cleared, therefore rolls all of them back. Nearly every database
 * call uses the shared _dBContext in a fixed order: set ProcedureName, call CreateParameters, add
 * named parameters, then execute. Line, project and dimension rows travel as table-valued
 * parameters built from streamed SqlDataRecord rows.
 */
using Palladium.BusinessService.CrystalReports;
using Palladium.BusinessService.HelperService;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.Entities.CommonEntity;
using Palladium.Model.DBContext;
using Microsoft.SqlServer.Server;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Transactions;
using System.Web;
using Palladium.Common.Enums;
using ARE = GrapeCity.ActiveReports.Export.Pdf.Section;
using EXL = GrapeCity.ActiveReports.Export;

namespace Palladium.BusinessService.AccountPayable
{
   /// <summary>
   /// Uses _dBContext and MobileDatabaseVersion from BaseService. The version number decides which
   /// optional table-type columns CreateSqlDataRecords builds and which extra parameters
   /// UpdateLastIds sends.
   /// </summary>
   public class PurchaseOrderService : BaseService
    {
        /// <summary>
        /// Built with an empty string and false. It supplies the company info used for ShipTo and
        /// fills in missing tax objects on lines. It also saves the user's location and builds the
        /// location filter used when loading report data.
        /// </summary>
        private readonly CommonService _objCommonService = new CommonService("", false);
        private readonly Palladium.BusinessService.ControlPanel.LinkedAccountService _linkedAccountService = new Palladium.BusinessService.ControlPanel.LinkedAccountService();
        private readonly Palladium.BusinessService.AccountsReceivable.SalesService _salesService = new Palladium.BusinessService.AccountsReceivable.SalesService();
        /// <summary>
        /// Used only for GetCompanyData when the company parameters are filled in both report
        /// renderers. A null result stops rendering with NoDataFoundException.
        /// </summary>
        private readonly Palladium.BusinessService.AccountsReceivable.ContractBillingService _contractBillingService = new Palladium.BusinessService.AccountsReceivable.ContractBillingService();
        /// <summary>
        /// Looks up the requisition creator's email address in SendNotificationToCreator.
        /// </summary>
        private readonly Palladium.BusinessService.CRM.CRMActivityService _cRMActivityService = new Palladium.BusinessService.CRM.CRMActivityService();
        /// <summary>
        /// Supplies the notification templates and each approver's cell number and email address to
        /// SendNotificationToApprover.
        /// </summary>
        private readonly POApproversService pOApproversService = new POApproversService();
        public PurchaseOrderService() : base(false) { }
        /// <summary>
        /// Entry point for both new and edited orders. It only forwards to AddOrder, which writes
        /// the header through the AddUpdatePurchaseOrderDoc procedure in either case.
        /// </summary>
        public PurchaseOrderDocEntity AddEditOrder(PurchaseOrderDocEntity purchaseOrderDocEntity)
        {
            return AddOrder(purchaseOrderDocEntity);
        }
        /// <summary>
        /// Returns the same entity it received, with ShipTo, POApproveDeclineReason and each line's
        /// TaxObj changed along the way. Three paths follow the header write. When bitConvertingRQ
        /// is true, the requisition is cleared, tracked and fully converted. Otherwise, when
        /// IsAdjusting is false, only the lines and the next-number counter are written. When
        /// neither holds, only the header, the user location and the documents are saved. An
        /// exception in any step leaves Complete uncalled, so the scope undoes every earlier write.
        /// </summary>
        public PurchaseOrderDocEntity AddOrder(PurchaseOrderDocEntity purchaseOrderDocEntity)
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {
                    // Set before the tracking call below copies it, so a converted requisition is
                    // recorded with this reason. DeclinePurchaseRequisition is the path that
                    // records a caller-supplied reason instead.
                    purchaseOrderDocEntity.POApproveDeclineReason = "Approved";
                    var IsAdjusting = purchaseOrderDocEntity.IsAdjusting;
                    
                    // When company info exists, ShipTo is replaced by the name, both streets,
                    // city, postal code and country joined by single spaces. A blank Street2
                    // therefore leaves two spaces between Street1 and City. When company info is
                    // null, the caller's ShipTo is kept.
                    var companyInfo = _objCommonService.GetCompanyInfo();
                    if (companyInfo != null)
                    {
                        purchaseOrderDocEntity.ShipTo = companyInfo.Name + " " + companyInfo.Street1 + " " + companyInfo.Street2 + " " + companyInfo.City + " " + companyInfo.Postal + " " + companyInfo.Country;
                    }

                    // The header is written first so the document ID exists before the lines,
                    // tracking, project and dimension rows refer to it. The isForeign flag decides
                    // whether header amounts are converted with ExchangeValue.
                    InsertUpdatePurchaseOrdDoc(purchaseOrderDocEntity, purchaseOrderDocEntity.IsForeign);
                    if (purchaseOrderDocEntity.bitConvertingRQ == true)
                    {
                        // Throws InvalidOperationException when the requisition is already
                        // approved or declined. Because this runs inside the scope, the header
                        // written just above is rolled back too.
                        ClearPORequisition(purchaseOrderDocEntity.OrderRequisitionDocID);
                        // Records the approval of the requisition as it becomes this order. The
                        // current time is used as the approval date, and the status is shown.
                        ApproveRejectPOTracking(new ApproveRejectPOTrackingEntity
                        {
                            OrderRequisitionDocID = purchaseOrderDocEntity.OrderRequisitionDocID,
                            PurchaseOrderDocID = purchaseOrderDocEntity.PurchaseOrderDocID,
                            Total = purchaseOrderDocEntity.Total,
                            CreatorUsername = purchaseOrderDocEntity.CreatorUsername,
                            UserName = purchaseOrderDocEntity.UserName,
                            JournalDate = purchaseOrderDocEntity.JournalDate,
                            POApproveDeclineReason = purchaseOrderDocEntity.POApproveDeclineReason
                        });
                        var purchaseOrderDocDTEntityList = new List<PurchaseOrderDocDTEntity>();
                        var orderDocDTPrjList = new List<InvOrderDocDTPrjEntity>();
                        int i = 1;
                        foreach (var purchaseOrderDocDTEntity in purchaseOrderDocEntity.PurchaseOrderDocDTList)
                        {
                            // Stamps the header ID on the caller's line so that both the copy and
                            // the project row built from it carry that ID.
                            purchaseOrderDocDTEntity.PurchaseOrderDocID = purchaseOrderDocEntity.PurchaseOrderDocID;

                            // Gets a tax line object for the line. It passes the current TaxObj
                            // with the part, tax code, exclusive total, tax amount and vendor, so
                            // a missing object can be populated from them.
                            NorreLio.Obberen.Common.Tax.clTaxLine clTaxLib = _objCommonService.PopulateTaxObjectIfNullAP(purchaseOrderDocDTEntity.TaxObj, purchaseOrderDocDTEntity.PartNumber, purchaseOrderDocDTEntity.TaxCode, purchaseOrderDocDTEntity.LineTotalExc, purchaseOrderDocDTEntity.LineTaxAmount, purchaseOrderDocEntity.VendorName);

                            // A line flagged TaxNotSetup, or one for which no tax object came
                            // back, gets a null TaxObj. That sends it to the branch that copies
                            // prices straight from the line.
                            purchaseOrderDocDTEntity.TaxObj = (clTaxLib != null && purchaseOrderDocDTEntity.TaxNotSetup != true) ? clTaxLib : null;

                            // A fresh entity is filled field by field instead of sending the
                            // caller's line. This lets the amounts below be replaced with
                            // converted or tax-derived values without touching the incoming ones.
                            // AdjustUserSerialData starts empty, and Currency comes from the
                            // header rather than the line.
                            var purchaseOrderDocDTEntity1 = new PurchaseOrderDocDTEntity();
                            purchaseOrderDocDTEntity1.AdjustUserSerialData = new List<SerialNumberAdjustEntity>();
                            purchaseOrderDocDTEntity1.BarCode = purchaseOrderDocDTEntity.BarCode;
                            purchaseOrderDocDTEntity1.UserSerialData = purchaseOrderDocDTEntity.UserSerialData;
                            purchaseOrderDocDTEntity1.BarCode2 = purchaseOrderDocDTEntity.BarCode2;
                            purchaseOrderDocDTEntity1.BinData = purchaseOrderDocDTEntity.BinData;
                            purchaseOrderDocDTEntity1.BuyQty = purchaseOrderDocDTEntity.BuyQty;
                            purchaseOrderDocDTEntity1.BuyQtyRemain = purchaseOrderDocDTEntity.BuyQtyRemain;
                            purchaseOrderDocDTEntity1.BuyQtyRemainActual = purchaseOrderDocDTEntity.BuyQtyRemainActual;
                            purchaseOrderDocDTEntity1.BuyUnit = purchaseOrderDocDTEntity.BuyUnit;
                            purchaseOrderDocDTEntity1.Currency = purchaseOrderDocEntity.Currency;
                            purchaseOrderDocDTEntity1.CustName = purchaseOrderDocDTEntity.CustName;
                            purchaseOrderDocDTEntity1.DimProCode = purchaseOrderDocDTEntity.DimProCode;

                            purchaseOrderDocDTEntity1.DiscountAmount = purchaseOrderDocDTEntity.DiscountAmount;
                            purchaseOrderDocDTEntity1.DiscountAmountF = purchaseOrderDocDTEntity.DiscountAmountF;
                            purchaseOrderDocDTEntity1.InvField1 = purchaseOrderDocDTEntity.InvField1;
                            purchaseOrderDocDTEntity1.InvField2 = purchaseOrderDocDTEntity.InvField2;
                            purchaseOrderDocDTEntity1.InvField3 = purchaseOrderDocDTEntity.InvField3;
                            purchaseOrderDocDTEntity1.InvField4 = purchaseOrderDocDTEntity.InvField4;
                            purchaseOrderDocDTEntity1.InvField5 = purchaseOrderDocDTEntity.InvField5;
                            purchaseOrderDocDTEntity1.InvField6 = purchaseOrderDocDTEntity.InvField6;
                            purchaseOrderDocDTEntity1.IsDimensionExist = purchaseOrderDocDTEntity.IsDimensionExist;
                            purchaseOrderDocDTEntity1.IsDiscountTax = purchaseOrderDocDTEntity.IsDiscountTax;
                            purchaseOrderDocDTEntity1.IsForeign = purchaseOrderDocDTEntity.IsForeign;
                            purchaseOrderDocDTEntity1.IsMethod = purchaseOrderDocDTEntity.IsMethod;
                            purchaseOrderDocDTEntity1.IsSerialType = purchaseOrderDocDTEntity.IsSerialType;
                            
                            purchaseOrderDocDTEntity1.ItemWeight = purchaseOrderDocDTEntity.ItemWeight;
                            purchaseOrderDocDTEntity1.LineDiscountPercentage = purchaseOrderDocDTEntity.LineDiscountPercentage;
                            purchaseOrderDocDTEntity1.LineField1 = purchaseOrderDocDTEntity.LineField1;
                            purchaseOrderDocDTEntity1.LineField10 = purchaseOrderDocDTEntity.LineField10;
                            purchaseOrderDocDTEntity1.LineField11 = purchaseOrderDocDTEntity.LineField11;
                            purchaseOrderDocDTEntity1.LineField12 = purchaseOrderDocDTEntity.LineField12;
                            purchaseOrderDocDTEntity1.LineField2 = purchaseOrderDocDTEntity.LineField2;
                            purchaseOrderDocDTEntity1.LineField3 = purchaseOrderDocDTEntity.LineField3;
                            purchaseOrderDocDTEntity1.LineField4 = purchaseOrderDocDTEntity.LineField4;
                            purchaseOrderDocDTEntity1.LineField5 = purchaseOrderDocDTEntity.LineField5;
                            purchaseOrderDocDTEntity1.LineField6 = purchaseOrderDocDTEntity.LineField6;
                            purchaseOrderDocDTEntity1.LineField7 = purchaseOrderDocDTEntity.LineField7;
                            purchaseOrderDocDTEntity1.LineField8 = purchaseOrderDocDTEntity.LineField8;
                            purchaseOrderDocDTEntity1.LineField9 = purchaseOrderDocDTEntity.LineField9;
                            purchaseOrderDocDTEntity1.LineNumber = purchaseOrderDocDTEntity.LineNumber;
                            purchaseOrderDocDTEntity1.Location = purchaseOrderDocDTEntity.Location;
                            purchaseOrderDocDTEntity1.OrderSODocID = purchaseOrderDocDTEntity.OrderSODocID;
                            purchaseOrderDocDTEntity1.PartDescription = purchaseOrderDocDTEntity.PartDescription;
                            // A null or empty extended description becomes an empty string before
                            // it reaches the table-valued row.
                            purchaseOrderDocDTEntity1.PartExtendedDesc = String.IsNullOrEmpty(purchaseOrderDocDTEntity.PartExtendedDesc) ? "" : purchaseOrderDocDTEntity.PartExtendedDesc;
                            purchaseOrderDocDTEntity1.PartNumber = purchaseOrderDocDTEntity.PartNumber;
                            purchaseOrderDocDTEntity1.ProjNumber = purchaseOrderDocDTEntity.ProjNumber;
                            purchaseOrderDocDTEntity1.PurchaseOrderDocID = purchaseOrderDocDTEntity.PurchaseOrderDocID;
                            purchaseOrderDocDTEntity1.SerialInfo = purchaseOrderDocDTEntity.SerialInfo;
                            purchaseOrderDocDTEntity1.StockQty = purchaseOrderDocDTEntity.StockQty;
                            purchaseOrderDocDTEntity1.StockQtyRemain = purchaseOrderDocDTEntity.StockQtyRemain;
                            purchaseOrderDocDTEntity1.StockUnit = purchaseOrderDocDTEntity.StockUnit;
                            purchaseOrderDocDTEntity1.TaxCode = purchaseOrderDocDTEntity.TaxCode;
                            // The copy takes the tax object reference as it stands now, before the
                            // caller's line is given the serialized form further down.
                            purchaseOrderDocDTEntity1.TaxObj = purchaseOrderDocDTEntity.TaxObj;
                            purchaseOrderDocDTEntity1.TransactionFieldID = purchaseOrderDocDTEntity.TransactionFieldID;
                            purchaseOrderDocDTEntity1.Type = purchaseOrderDocDTEntity.Type;
                            purchaseOrderDocDTEntity1.UnitOfMeasure = purchaseOrderDocDTEntity.UnitOfMeasure;
                            purchaseOrderDocDTEntity1.VolumetricWeight = purchaseOrderDocDTEntity.VolumetricWeight;
                           
                            // Tax-derived amounts are used only when a tax object exists and the
                            // line is not a discount-tax line. In every other case the line's own
                            // entered values are copied.
                            if (purchaseOrderDocDTEntity.TaxObj != null && !purchaseOrderDocDTEntity.IsDiscountTax)
                            {
                                var qty = default(decimal);
                                // Type 1 and 11 lines are priced per buy quantity; every other
                                // line type is priced per stock quantity.
                                if (purchaseOrderDocDTEntity.Type == 1 || purchaseOrderDocDTEntity.Type == 11)
                                {
                                    qty = purchaseOrderDocDTEntity.BuyQty;
                                }
                                else
                                {
                                    qty = purchaseOrderDocDTEntity.StockQty;
                                }

                                // The unit price is the tax object's subtotal divided by the
                                // chosen quantity, rounded to two places; a subtotal of 100.00
                                // over 3 units gives 33.33. A zero quantity makes the decimal
                                // division throw DivideByZeroException, which ends the whole save.
                                decimal amtExc = Math.Round((((NorreLio.Obberen.Common.Tax.clTaxLine)purchaseOrderDocDTEntity.TaxObj).ReturnSubTotal() / qty), 2);

                                // Home currency: the main columns take the tax object's subtotal
                                // and total tax, and every foreign column is set to 0. EaIncTax
                                // and TotalIncTax take the line's incoming PriceEaExc and
                                // LineTotalExc.
                                if (!purchaseOrderDocEntity.IsForeign)
                                {
                                    purchaseOrderDocDTEntity1.PriceEaExc = amtExc;
                                    purchaseOrderDocDTEntity1.LineTotalExc = ((NorreLio.Obberen.Common.Tax.clTaxLine)purchaseOrderDocDTEntity.TaxObj).ReturnSubTotal();
                                    purchaseOrderDocDTEntity1.LineTaxAmount = ((NorreLio.Obberen.Common.Tax.clTaxLine)purchaseOrderDocDTEntity.TaxObj).ReturnTotalTax();
                                    purchaseOrderDocDTEntity1.EaIncTax = purchaseOrderDocDTEntity.PriceEaExc;
                                    purchaseOrderDocDTEntity1.TotalIncTax = purchaseOrderDocDTEntity.LineTotalExc;
                                    purchaseOrderDocDTEntity1.PriceEaExcF = 0M;
                                    purchaseOrderDocDTEntity1.LineTotalExcF = 0M;
                                    purchaseOrderDocDTEntity1.LineTaxAmountF = 0M;
                                    purchaseOrderDocDTEntity1.TotalIncTaxF = 0M;
                                }
                                else
                                {
                                    // Foreign currency: the main columns hold values multiplied by
                                    // ExchangeValue and rounded to two places, and the F columns
                                    // hold the unconverted ones. With a unit price of 33.33 and
                                    // ExchangeValue 0.5, 16.665 rounds to 16.66, because
                                    // Math.Round defaults to banker's rounding. A subtotal of
                                    // 100.00 gives 50.00.
                                    var amtExcF = Math.Round(amtExc * purchaseOrderDocEntity.ExchangeValue, 2);
                                    var lineExcF = Math.Round(((NorreLio.Obberen.Common.Tax.clTaxLine)purchaseOrderDocDTEntity.TaxObj).ReturnSubTotal() * purchaseOrderDocEntity.ExchangeValue, 2);
                                    var lineExc = Math.Round(((NorreLio.Obberen.Common.Tax.clTaxLine)purchaseOrderDocDTEntity.TaxObj).ReturnTotalTax() * purchaseOrderDocEntity.ExchangeValue, 2);
                                    purchaseOrderDocDTEntity1.PriceEaExc = amtExcF;
                                    purchaseOrderDocDTEntity1.LineTotalExc = lineExcF;
                                    purchaseOrderDocDTEntity1.LineTaxAmount = lineExc;
                                    purchaseOrderDocDTEntity1.EaIncTax = amtExcF;
                                    purchaseOrderDocDTEntity1.TotalIncTax = lineExcF;
                                    purchaseOrderDocDTEntity1.PriceEaExcF = amtExc;
                                    purchaseOrderDocDTEntity1.LineTotalExcF = ((NorreLio.Obberen.Common.Tax.clTaxLine)purchaseOrderDocDTEntity.TaxObj).ReturnSubTotal();
                                    purchaseOrderDocDTEntity1.LineTaxAmountF = ((NorreLio.Obberen.Common.Tax.clTaxLine)purchaseOrderDocDTEntity.TaxObj).ReturnTotalTax();
                                    purchaseOrderDocDTEntity1.TotalIncTaxF = purchaseOrderDocDTEntity.LineTotalExc;
                                    purchaseOrderDocDTEntity1.EaIncTaxF = purchaseOrderDocDTEntity.PriceEaExc;
                                }
                            }
                            else
                            {
                                // Without a usable tax object, the line's own price, total and tax
                                // are copied, with the same home and foreign split as the tax
                                // branch.
                                if (!purchaseOrderDocEntity.IsForeign)
                                {
                                    // No Tax Object
                                    purchaseOrderDocDTEntity1.PriceEaExc = purchaseOrderDocDTEntity.PriceEaExc;
                                    purchaseOrderDocDTEntity1.LineTotalExc = purchaseOrderDocDTEntity.LineTotalExc;
                                    purchaseOrderDocDTEntity1.LineTaxAmount = purchaseOrderDocDTEntity.LineTaxAmount;
                                    purchaseOrderDocDTEntity1.EaIncTax = purchaseOrderDocDTEntity.PriceEaExc;
                                    purchaseOrderDocDTEntity1.TotalIncTax = purchaseOrderDocDTEntity.LineTotalExc;
                                    purchaseOrderDocDTEntity1.PriceEaExcF = 0M;
                                    purchaseOrderDocDTEntity1.LineTotalExcF = 0M;
                                    purchaseOrderDocDTEntity1.LineTaxAmountF = 0M;
                                    purchaseOrderDocDTEntity1.TotalIncTaxF = 0M;
                                }
                                else
                                {
                                    // Same conversion as the tax branch, but applied to the line's
                                    // entered values. A PriceEaExc of 20.00 at ExchangeValue 1.25
                                    // stores 25.00 in PriceEaExc and 20.00 in PriceEaExcF.
                                    var amtExcF = Math.Round(purchaseOrderDocDTEntity.PriceEaExc * purchaseOrderDocEntity.ExchangeValue, 2);
                                    var lineExcF = Math.Round(purchaseOrderDocDTEntity.LineTotalExc * purchaseOrderDocEntity.ExchangeValue, 2);
                                    var lineExc = Math.Round(purchaseOrderDocDTEntity.LineTaxAmount * purchaseOrderDocEntity.ExchangeValue, 2);
                                    purchaseOrderDocDTEntity1.PriceEaExc = amtExcF;
                                    purchaseOrderDocDTEntity1.LineTotalExc = lineExcF;
                                    purchaseOrderDocDTEntity1.LineTaxAmount = lineExc;
                                    purchaseOrderDocDTEntity1.EaIncTax = amtExcF;
                                    purchaseOrderDocDTEntity1.TotalIncTax = lineExcF;
                                    purchaseOrderDocDTEntity1.PriceEaExcF = purchaseOrderDocDTEntity.PriceEaExc;
                                    purchaseOrderDocDTEntity1.LineTotalExcF = purchaseOrderDocDTEntity.LineTotalExc;
                                    purchaseOrderDocDTEntity1.LineTaxAmountF = purchaseOrderDocDTEntity.LineTaxAmount;
                                    purchaseOrderDocDTEntity1.TotalIncTaxF = purchaseOrderDocDTEntity.LineTotalExc;
                                    purchaseOrderDocDTEntity1.EaIncTaxF = purchaseOrderDocDTEntity.PriceEaExc;
                                }
                            }


                            purchaseOrderDocDTEntity1.LineDiscountPercentage = purchaseOrderDocDTEntity.LineDiscountPercentage;

                            // Home currency keeps the discount amount as sent, and DiscountAmountF
                            // keeps whatever was copied from the line earlier.
                            if (!purchaseOrderDocEntity.IsForeign)
                            {
                                purchaseOrderDocDTEntity1.DiscountAmount = purchaseOrderDocDTEntity.DiscountAmount;
                            }
                            else
                            {
                                // Foreign currency stores the converted discount and keeps the
                                // entered one in DiscountAmountF. A discount of 10.00 at
                                // ExchangeValue 1.25 stores 12.50 and 10.00.
                                var discAmtF = Math.Round((purchaseOrderDocDTEntity.DiscountAmount * purchaseOrderDocEntity.ExchangeValue), 2);

                                purchaseOrderDocDTEntity1.DiscountAmount = discAmtF;
                                purchaseOrderDocDTEntity1.DiscountAmountF = purchaseOrderDocDTEntity.DiscountAmount;
                            }

                            // The caller's line, not the copy, receives the serialized tax object
                            // bytes. The copy already holds the TaxObj reference assigned above.
                            purchaseOrderDocDTEntity.TaxObj = (clTaxLib != null && purchaseOrderDocDTEntity.TaxNotSetup != true) ? NorreLio.Obberen.Common.Tax.modTxFunctions.TaxObjectSerialize(clTaxLib) : null;


                            purchaseOrderDocDTEntityList.Add(purchaseOrderDocDTEntity1);
                            // Only lines with a project number produce a project row. Each row is
                            // keyed by header ID, the running counter, the project and the stage.
                            if (!String.IsNullOrEmpty(purchaseOrderDocDTEntity.ProjNumber))
                            {
                                var orderDocDTPrjEntity = new InvOrderDocDTPrjEntity();
                                orderDocDTPrjEntity.InvOrdDocID = purchaseOrderDocDTEntity.PurchaseOrderDocID;
                                orderDocDTPrjEntity.LineNo = i;
                                orderDocDTPrjEntity.ProjNumber = purchaseOrderDocDTEntity.ProjNumber;
                                orderDocDTPrjEntity.Stage = purchaseOrderDocDTEntity.Stage;
                                orderDocDTPrjList.Add(orderDocDTPrjEntity);
                            }
                            i++;
                        }
                        // All lines are inserted in one table-valued call, followed by the project
                        // rows. OrderDocPDTPrjDataInsert sends null when no line has a project.
                        AddPurchaseOrderDocDt(purchaseOrderDocDTEntityList);
                        OrderDocPDTPrjDataInsert(orderDocDTPrjList);
                         // Existing dimension rows for this document are deleted before the new
                         // set is inserted, so saving again replaces them rather than adding to
                         // them.
                         _dBContext.Repository<Model.tblInvoiceDocPDimension>().Delete(dimension => dimension.strInvPDocID == purchaseOrderDocEntity.PurchaseOrderDocID);
                        var invoiceDocDimensionsList = new List<InvoiceDocDimensionsEntity>();
                        // A null DimensionsList leaves the list empty. On SQL Server that sends a
                        // null table parameter; with other providers it inserts nothing.
                        if (purchaseOrderDocEntity.DimensionsList != null)
                        {
                            foreach (var lineDimensionProfileEntity in purchaseOrderDocEntity.DimensionsList)
                            {
                                // Each profile item becomes one dimension row. Its LineNo fills
                                // both DocLineNo and DimLineNo, and the column number, value,
                                // heading and flags are copied unchanged.
                                foreach (var dimensionsEntity in lineDimensionProfileEntity.ProfileItems)
                                {
                                    var invoiceDocDimensionsEntity = new InvoiceDocDimensionsEntity();
                                    for (int j = 0; j < purchaseOrderDocEntity.DimensionsList.Count; j++)
                                    {
                                        lineDimensionProfileEntity.DocGUID = purchaseOrderDocEntity.DimensionsList.ElementAt(j).DocGUID;
                                    }
                                    invoiceDocDimensionsEntity.InvDocID = purchaseOrderDocEntity.PurchaseOrderDocID;
                                    invoiceDocDimensionsEntity.DocLineNo = dimensionsEntity.LineNo;
                                    invoiceDocDimensionsEntity.DimLineNo = dimensionsEntity.LineNo;
                                    invoiceDocDimensionsEntity.DimColNo = dimensionsEntity.ColNo;
                                    invoiceDocDimensionsEntity.Value = dimensionsEntity.Value;
                                    invoiceDocDimensionsEntity.DimColHeading = dimensionsEntity.ColHeading;
                                    invoiceDocDimensionsEntity.IsVisible = dimensionsEntity.Visible;
                                    invoiceDocDimensionsEntity.IsAllowEditing = dimensionsEntity.AllowEditing;
                                    invoiceDocDimensionsList.Add(invoiceDocDimensionsEntity);
                                }
                            }
                        }
                        // Inserted with the delete flag off and no document number, since the
                        // repository delete above has already removed this document's rows.
                        InvoiceDocPDimensionsDataInsert(invoiceDocDimensionsList, false, string.Empty);
                        // Adds a revision entry for the source requisition under module 5,
                        // numbered one past that document's highest existing revision.
                        InsertInvoiceDocREVAndREVDT(purchaseOrderDocEntity.OrderRequisitionDocID, 5);
                        // Authorization tracking is saved only when the list has at least one
                        // entry; a null or empty list skips it.
                        if (purchaseOrderDocEntity.AuthorizationTrackingList != null && purchaseOrderDocEntity.AuthorizationTrackingList.Count > 0)
                        {
                            var pOAction = new Palladium.BusinessService.HelperService.AuthorizeTracking();
                            pOAction.Save(purchaseOrderDocEntity.PurchaseOrderDocID, purchaseOrderDocEntity.AuthorizationTrackingList);
                        }
                        // Refreshes the vendor's open-order figures. It then advances the purchase
                        // counter and calls InvOnOrder.SyncOnOrder for this document only, with
                        // false, null and false as the other arguments.
                        UpdateVendorsOpenOrders(purchaseOrderDocEntity.VendorName);
                        UpdateLastIds(purchaseOrderDocEntity);
                        var invOnOrder = new InvOnOrder();
                        invOnOrder.SyncOnOrder(false, purchaseOrderDocEntity.PurchaseOrderDocID, null, false);
                        var autoCompleteEntityList = new List<AutoCompleteEntity>();
                        // Each optional header field from 1 to 12 is recorded as an autocomplete
                        // value under module 1. SaveOptionalFieldsAutoComplete skips values that
                        // already exist instead of failing the save.
                        autoCompleteEntityList.Add(new AutoCompleteEntity { Field = 1, Module = 1, Value = purchaseOrderDocEntity.Field1 });
                        autoCompleteEntityList.Add(new AutoCompleteEntity { Field = 2, Module = 1, Value = purchaseOrderDocEntity.Field2 });
                        autoCompleteEntityList.Add(new AutoCompleteEntity { Field = 3, Module = 1, Value = purchaseOrderDocEntity.Field3 });
                        autoCompleteEntityList.Add(new AutoCompleteEntity { Field = 4, Module = 1, Value = purchaseOrderDocEntity.Field4 });
                        autoCompleteEntityList.Add(new AutoCompleteEntity { Field = 5, Module = 1, Value = purchaseOrderDocEntity.Field5 });
                        autoCompleteEntityList.Add(new AutoCompleteEntity { Field = 6, Module = 1, Value = purchaseOrderDocEntity.Field6 });
                        autoCompleteEntityList.Add(new AutoCompleteEntity { Field = 7, Module = 1, Value = purchaseOrderDocEntity.Field7 });
                        autoCompleteEntityList.Add(new AutoCompleteEntity { Field = 8, Module = 1, Value = purchaseOrderDocEntity.Field8 });
                        autoCompleteEntityList.Add(new AutoCompleteEntity { Field = 9, Module = 1, Value = purchaseOrderDocEntity.Field9 });
                        autoCompleteEntityList.Add(new AutoCompleteEntity { Field = 10, Module = 1, Value = purchaseOrderDocEntity.Field10 });
                        autoCompleteEntityList.Add(new AutoCompleteEntity { Field = 11, Module = 1, Value = purchaseOrderDocEntity.Field11 });
                        autoCompleteEntityList.Add(new AutoCompleteEntity { Field = 12, Module = 1, Value = purchaseOrderDocEntity.Field12 });
                        SaveOptionalFieldsAutoComplete(autoCompleteEntityList);
                        // Runs last on the conversion path. It calls TransferDocument with the
                        // requisition ID as the source and the new order ID as the target.
                        TransferDocument(purchaseOrderDocEntity.OrderRequisitionDocID, purchaseOrderDocEntity.PurchaseOrderDocID);
                    }
                    else if (IsAdjusting == false)
                    {
                        #region InsertPurchaseOrderDt
                        // Path for a save that is neither converting nor adjusting. Lines are
                        // prepared exactly as on the conversion path, but only the lines and the
                        // next-number counter are written. None of the clearing, tracking,
                        // dimension, revision, vendor, on-order, autocomplete or transfer steps
                        // run here.
                        List<PurchaseOrderDocDTEntity> purchaseOrderDocDTEntityList = new List<PurchaseOrderDocDTEntity>();
                        List<InvOrderDocDTPrjEntity> orderDocDTPrjList = new List<InvOrderDocDTPrjEntity>();
                        int i = 1;

                        foreach (var purchaseOrderDocDTEntity in purchaseOrderDocEntity.PurchaseOrderDocDTList)
                        {

                            // Same per-line steps as above: tax object lookup, field-by-field
                            // copy, home or foreign amounts, discount conversion, and the
                            // serialized tax object written back to the caller's line.
                            purchaseOrderDocDTEntity.PurchaseOrderDocID = purchaseOrderDocEntity.PurchaseOrderDocID;

                            NorreLio.Obberen.Common.Tax.clTaxLine clTaxLib = _objCommonService.PopulateTaxObjectIfNullAP(purchaseOrderDocDTEntity.TaxObj, purchaseOrderDocDTEntity.PartNumber, purchaseOrderDocDTEntity.TaxCode, purchaseOrderDocDTEntity.LineTotalExc, purchaseOrderDocDTEntity.LineTaxAmount, purchaseOrderDocEntity.VendorName);


                            purchaseOrderDocDTEntity.TaxObj = (clTaxLib != null && purchaseOrderDocDTEntity.TaxNotSetup != true) ? clTaxLib : null;


                            var purchaseOrderDocDTEntity1 = new PurchaseOrderDocDTEntity();
                            purchaseOrderDocDTEntity1.AdjustUserSerialData = new List<SerialNumberAdjustEntity>();
                            purchaseOrderDocDTEntity1.BarCode = purchaseOrderDocDTEntity.BarCode;
                            purchaseOrderDocDTEntity1.UserSerialData = purchaseOrderDocDTEntity.UserSerialData;
                            purchaseOrderDocDTEntity1.BarCode2 = purchaseOrderDocDTEntity.BarCode2;
                            purchaseOrderDocDTEntity1.BinData = purchaseOrderDocDTEntity.BinData;
                            purchaseOrderDocDTEntity1.BuyQty = purchaseOrderDocDTEntity.BuyQty;
                            purchaseOrderDocDTEntity1.BuyQtyRemain = purchaseOrderDocDTEntity.BuyQtyRemain;
                            purchaseOrderDocDTEntity1.BuyQtyRemainActual = purchaseOrderDocDTEntity.BuyQtyRemainActual;
                            purchaseOrderDocDTEntity1.BuyUnit = purchaseOrderDocDTEntity.BuyUnit;
                            purchaseOrderDocDTEntity1.Currency = purchaseOrderDocEntity.Currency;
                            purchaseOrderDocDTEntity1.CustName = purchaseOrderDocDTEntity.CustName;
                            purchaseOrderDocDTEntity1.DimProCode = purchaseOrderDocDTEntity.DimProCode;

                            purchaseOrderDocDTEntity1.DiscountAmount = purchaseOrderDocDTEntity.DiscountAmount;
                            purchaseOrderDocDTEntity1.DiscountAmountF = purchaseOrderDocDTEntity.DiscountAmountF;
                            purchaseOrderDocDTEntity1.InvField1 = purchaseOrderDocDTEntity.InvField1;
                            purchaseOrderDocDTEntity1.InvField2 = purchaseOrderDocDTEntity.InvField2;
                            purchaseOrderDocDTEntity1.InvField3 = purchaseOrderDocDTEntity.InvField3;
                            purchaseOrderDocDTEntity1.InvField4 = purchaseOrderDocDTEntity.InvField4;
                            purchaseOrderDocDTEntity1.InvField5 = purchaseOrderDocDTEntity.InvField5;
                            purchaseOrderDocDTEntity1.InvField6 = purchaseOrderDocDTEntity.InvField6;
                            purchaseOrderDocDTEntity1.IsDimensionExist = purchaseOrderDocDTEntity.IsDimensionExist;
                            purchaseOrderDocDTEntity1.IsDiscountTax = purchaseOrderDocDTEntity.IsDiscountTax;
                            purchaseOrderDocDTEntity1.IsForeign = purchaseOrderDocDTEntity.IsForeign;
                            purchaseOrderDocDTEntity1.IsMethod = purchaseOrderDocDTEntity.IsMethod;
                            purchaseOrderDocDTEntity1.IsSerialType = purchaseOrderDocDTEntity.IsSerialType;
                            purchaseOrderDocDTEntity1.ItemWeight = purchaseOrderDocDTEntity.ItemWeight;
                            purchaseOrderDocDTEntity1.LineDiscountPercentage = purchaseOrderDocDTEntity.LineDiscountPercentage;
                            purchaseOrderDocDTEntity1.LineField1 = purchaseOrderDocDTEntity.LineField1;
                            purchaseOrderDocDTEntity1.LineField10 = purchaseOrderDocDTEntity.LineField10;
                            purchaseOrderDocDTEntity1.LineField11 = purchaseOrderDocDTEntity.LineField11;
                            purchaseOrderDocDTEntity1.LineField12 = purchaseOrderDocDTEntity.LineField12;
                            purchaseOrderDocDTEntity1.LineField2 = purchaseOrderDocDTEntity.LineField2;
                            purchaseOrderDocDTEntity1.LineField3 = purchaseOrderDocDTEntity.LineField3;
                            purchaseOrderDocDTEntity1.LineField4 = purchaseOrderDocDTEntity.LineField4;
                            purchaseOrderDocDTEntity1.LineField5 = purchaseOrderDocDTEntity.LineField5;
                            purchaseOrderDocDTEntity1.LineField6 = purchaseOrderDocDTEntity.LineField6;
                            purchaseOrderDocDTEntity1.LineField7 = purchaseOrderDocDTEntity.LineField7;
                            purchaseOrderDocDTEntity1.LineField8 = purchaseOrderDocDTEntity.LineField8;
                            purchaseOrderDocDTEntity1.LineField9 = purchaseOrderDocDTEntity.LineField9;
                            purchaseOrderDocDTEntity1.LineNumber = purchaseOrderDocDTEntity.LineNumber;
                            purchaseOrderDocDTEntity1.Location = purchaseOrderDocDTEntity.Location;
                            purchaseOrderDocDTEntity1.OrderSODocID = purchaseOrderDocDTEntity.OrderSODocID;
                            purchaseOrderDocDTEntity1.PartDescription = purchaseOrderDocDTEntity.PartDescription;
                            purchaseOrderDocDTEntity1.PartExtendedDesc = String.IsNullOrEmpty(purchaseOrderDocDTEntity.PartExtendedDesc) ? "" : purchaseOrderDocDTEntity.PartExtendedDesc;
                            purchaseOrderDocDTEntity1.PartNumber = purchaseOrderDocDTEntity.PartNumber;
                            purchaseOrderDocDTEntity1.ProjNumber = purchaseOrderDocDTEntity.ProjNumber;
                            purchaseOrderDocDTEntity1.PurchaseOrderDocID = purchaseOrderDocDTEntity.PurchaseOrderDocID;
                            purchaseOrderDocDTEntity1.SerialInfo = purchaseOrderDocDTEntity.SerialInfo;
                            purchaseOrderDocDTEntity1.StockQty = purchaseOrderDocDTEntity.StockQty;
                            purchaseOrderDocDTEntity1.StockQtyRemain = purchaseOrderDocDTEntity.StockQtyRemain;
                            purchaseOrderDocDTEntity1.StockUnit = purchaseOrderDocDTEntity.StockUnit;
                            purchaseOrderDocDTEntity1.TaxCode = purchaseOrderDocDTEntity.TaxCode;
                            purchaseOrderDocDTEntity1.TaxObj = purchaseOrderDocDTEntity.TaxObj;
                            purchaseOrderDocDTEntity1.TransactionFieldID = purchaseOrderDocDTEntity.TransactionFieldID;
                            purchaseOrderDocDTEntity1.Type = purchaseOrderDocDTEntity.Type;
                            purchaseOrderDocDTEntity1.UnitOfMeasure = purchaseOrderDocDTEntity.UnitOfMeasure;
                            purchaseOrderDocDTEntity1.VolumetricWeight = purchaseOrderDocDTEntity.VolumetricWeight;

                            // Again, tax-derived amounts apply only when a tax object exists and
                            // the line is not a discount-tax line.
                            if (purchaseOrderDocDTEntity.TaxObj != null && !purchaseOrderDocDTEntity.IsDiscountTax)
                            {
                                var qty = default(decimal);
                                if (purchaseOrderDocDTEntity.Type == 1 || purchaseOrderDocDTEntity.Type == 11)
                                {
                                    qty = purchaseOrderDocDTEntity.BuyQty;
                                }
                                else
                                {
                                    qty = purchaseOrderDocDTEntity.StockQty;
                                }

                                // Same rounding as before: a subtotal of 50.00 over 4 stock units
                                // gives 12.50. A zero quantity throws here too and rolls back the
                                // save.
                                decimal amtExc = Math.Round((((NorreLio.Obberen.Common.Tax.clTaxLine)purchaseOrderDocDTEntity.TaxObj).ReturnSubTotal() / qty), 2);

                                if (!purchaseOrderDocEntity.IsForeign)
                                {
                                    purchaseOrderDocDTEntity1.PriceEaExc = amtExc;
                                    purchaseOrderDocDTEntity1.LineTotalExc = ((NorreLio.Obberen.Common.Tax.clTaxLine)purchaseOrderDocDTEntity.TaxObj).ReturnSubTotal();
                                    purchaseOrderDocDTEntity1.LineTaxAmount = ((NorreLio.Obberen.Common.Tax.clTaxLine)purchaseOrderDocDTEntity.TaxObj).ReturnTotalTax();
                                    purchaseOrderDocDTEntity1.EaIncTax = purchaseOrderDocDTEntity.PriceEaExc;
                                    purchaseOrderDocDTEntity1.TotalIncTax = purchaseOrderDocDTEntity.LineTotalExc;
                                    purchaseOrderDocDTEntity1.PriceEaExcF = 0M;
                                    purchaseOrderDocDTEntity1.LineTotalExcF = 0M;
                                    purchaseOrderDocDTEntity1.LineTaxAmountF = 0M;
                                    purchaseOrderDocDTEntity1.TotalIncTaxF = 0M;
                                }
                                else
                                {
                                    // Foreign conversion as on the conversion path. A subtotal of
                                    // 80.00 at ExchangeValue 1.5 stores 120.00 in LineTotalExc and
                                    // 80.00 in LineTotalExcF.
                                    var amtExcF = Math.Round(amtExc * purchaseOrderDocEntity.ExchangeValue, 2);
                                    var lineExcF = Math.Round(((NorreLio.Obberen.Common.Tax.clTaxLine)purchaseOrderDocDTEntity.TaxObj).ReturnSubTotal() * purchaseOrderDocEntity.ExchangeValue, 2);
                                    var lineExc = Math.Round(((NorreLio.Obberen.Common.Tax.clTaxLine)purchaseOrderDocDTEntity.TaxObj).ReturnTotalTax() * purchaseOrderDocEntity.ExchangeValue, 2);
                                    purchaseOrderDocDTEntity1.PriceEaExc = amtExcF;
                                    purchaseOrderDocDTEntity1.LineTotalExc = lineExcF;
                                    purchaseOrderDocDTEntity1.LineTaxAmount = lineExc;
                                    purchaseOrderDocDTEntity1.EaIncTax = amtExcF;
                                    purchaseOrderDocDTEntity1.TotalIncTax = lineExcF;
                                    purchaseOrderDocDTEntity1.PriceEaExcF = amtExc;
                                    purchaseOrderDocDTEntity1.LineTotalExcF = ((NorreLio.Obberen.Common.Tax.clTaxLine)purchaseOrderDocDTEntity.TaxObj).ReturnSubTotal();
                                    purchaseOrderDocDTEntity1.LineTaxAmountF = ((NorreLio.Obberen.Common.Tax.clTaxLine)purchaseOrderDocDTEntity.TaxObj).ReturnTotalTax();
                                    purchaseOrderDocDTEntity1.TotalIncTaxF = purchaseOrderDocDTEntity.LineTotalExc;
                                    purchaseOrderDocDTEntity1.EaIncTaxF = purchaseOrderDocDTEntity.PriceEaExc;
                                }
                            }
                            else
                            {
                                if (!purchaseOrderDocEntity.IsForeign)
                                {
                                    // No Tax Object
                                    purchaseOrderDocDTEntity1.PriceEaExc = purchaseOrderDocDTEntity.PriceEaExc;
                                    purchaseOrderDocDTEntity1.LineTotalExc = purchaseOrderDocDTEntity.LineTotalExc;
                                    purchaseOrderDocDTEntity1.LineTaxAmount = purchaseOrderDocDTEntity.LineTaxAmount;
                                    purchaseOrderDocDTEntity1.EaIncTax = purchaseOrderDocDTEntity.PriceEaExc;
                                    purchaseOrderDocDTEntity1.TotalIncTax = purchaseOrderDocDTEntity.LineTotalExc;
                                    purchaseOrderDocDTEntity1.PriceEaExcF = 0M;
                                    purchaseOrderDocDTEntity1.LineTotalExcF = 0M;
                                    purchaseOrderDocDTEntity1.LineTaxAmountF = 0M;
                                    purchaseOrderDocDTEntity1.TotalIncTaxF = 0M;
                                }
                                else
                                {
                                    var amtExcF = Math.Round(purchaseOrderDocDTEntity.PriceEaExc * purchaseOrderDocEntity.ExchangeValue, 2);
                                    var lineExcF = Math.Round(purchaseOrderDocDTEntity.LineTotalExc * purchaseOrderDocEntity.ExchangeValue, 2);
                                    var lineExc = Math.Round(purchaseOrderDocDTEntity.LineTaxAmount * purchaseOrderDocEntity.ExchangeValue, 2);
                                    purchaseOrderDocDTEntity1.PriceEaExc = amtExcF;
                                    purchaseOrderDocDTEntity1.LineTotalExc = lineExcF;
                                    purchaseOrderDocDTEntity1.LineTaxAmount = lineExc;
                                    purchaseOrderDocDTEntity1.EaIncTax = amtExcF;
                                    purchaseOrderDocDTEntity1.TotalIncTax = lineExcF;
                                    purchaseOrderDocDTEntity1.PriceEaExcF = purchaseOrderDocDTEntity.PriceEaExc;
                                    purchaseOrderDocDTEntity1.LineTotalExcF = purchaseOrderDocDTEntity.LineTotalExc;
                                    purchaseOrderDocDTEntity1.LineTaxAmountF = purchaseOrderDocDTEntity.LineTaxAmount;
                                    purchaseOrderDocDTEntity1.TotalIncTaxF = purchaseOrderDocDTEntity.LineTotalExc;
                                    purchaseOrderDocDTEntity1.EaIncTaxF = purchaseOrderDocDTEntity.PriceEaExc;
                                }
                            }


                            purchaseOrderDocDTEntity1.LineDiscountPercentage = purchaseOrderDocDTEntity.LineDiscountPercentage;

                            if (!purchaseOrderDocEntity.IsForeign)
                            {
                                purchaseOrderDocDTEntity1.DiscountAmount = purchaseOrderDocDTEntity.DiscountAmount;
                            }
                            else
                            {
                                // A discount of 4.00 at ExchangeValue 1.5 is stored as 6.00, with
                                // the entered 4.00 kept in DiscountAmountF.
                                var discAmtF = Math.Round((purchaseOrderDocDTEntity.DiscountAmount * purchaseOrderDocEntity.ExchangeValue), 2);
                                purchaseOrderDocDTEntity1.DiscountAmount = discAmtF;
                                purchaseOrderDocDTEntity1.DiscountAmountF = purchaseOrderDocDTEntity.DiscountAmount;
                            }

                            // As above, only the caller's line receives the serialized bytes.
                            purchaseOrderDocDTEntity.TaxObj = (clTaxLib != null && purchaseOrderDocDTEntity.TaxNotSetup != true) ? NorreLio.Obberen.Common.Tax.modTxFunctions.TaxObjectSerialize(clTaxLib) : null;


                            purchaseOrderDocDTEntityList.Add(purchaseOrderDocDTEntity1);

                            if (!String.IsNullOrEmpty(purchaseOrderDocDTEntity.ProjNumber))
                            {
                                var orderDocDTPrjEntity = new InvOrderDocDTPrjEntity();
                                orderDocDTPrjEntity.InvOrdDocID = purchaseOrderDocDTEntity.PurchaseOrderDocID;
                                orderDocDTPrjEntity.LineNo = i;
                                orderDocDTPrjEntity.ProjNumber = purchaseOrderDocDTEntity.ProjNumber;
                                orderDocDTPrjEntity.Stage = purchaseOrderDocDTEntity.Stage;
                                orderDocDTPrjList.Add(orderDocDTPrjEntity);
                            }

                            i++;
                        }



                        // One table-valued insert covers every line of the order.
                        AddPurchaseOrderDocDt(purchaseOrderDocDTEntityList);
                        #endregion
                        

                        // Sends the next PO number for DocType 1 or the next requisition number
                        // for DocType 2.
                        UpdateLastIds(purchaseOrderDocEntity);
                     

                    }

                    // Runs on every path, adjusting saves included, whenever a current location is
                    // supplied.
                    if (purchaseOrderDocEntity.CurrentLocation != null)
                    {
                        _objCommonService.SaveUserLocation(purchaseOrderDocEntity.CurrentLocation);
                    }

                    // Attached documents are numbered from _1 upward and their Type is emptied
                    // before saving. Three attachments with DocumentNumber D7 are therefore named
                    // Purchase_D7_1, Purchase_D7_2 and Purchase_D7_3, each followed by its
                    // extension.
                    if (purchaseOrderDocEntity.DocumentEntites != null)
                    {
                        var count = 0;
                        foreach (var _documentEntity in purchaseOrderDocEntity.DocumentEntites)
                        {
                            count = count + 1;
                            var documentCount = "_" + Convert.ToString(count);
                            _documentEntity.Type = "";
                            SaveDocumentSignature(purchaseOrderDocEntity, _documentEntity, documentCount);

                        }

                    }
                    // Reached only when no step threw. Without Complete, disposing the scope rolls
                    // back every write above.
                    transaction.Complete();
                    return purchaseOrderDocEntity;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Names and stores one attachment through the DocumentInsert procedure and returns true;
        /// any failure is rethrown. For a captured delivery note, the file content is replaced by a
        /// freshly rendered PDF of the order. Otherwise the caller's bytes and extension are kept.
        /// </summary>
        public bool SaveDocumentSignature(PurchaseOrderDocEntity purchaseOrderDocEntity, DocumentEntity documentEntity, string documentCount = null)
        {
            try
            {

                // A null suffix becomes an empty string, so a direct call without a count names
                // the file Purchase_ followed by the DocumentNumber and the extension.
                if (documentCount == null)
                {
                    documentCount = "";
                }
                if (documentEntity.IsCapturedDeliveryNote == true)
                {
                    // Renders the order to Purchase_<PurchaseOrderDocID>.pdf. The read below looks
                    // for Purchase_<DocumentNumber>.pdf, so it finds the file only when those two
                    // IDs are equal; otherwise ReadAllBytes throws.
                    PopulateActiveReportData(purchaseOrderDocEntity, documentEntity);
                    // The folder is named after the database name held in session state and is
                    // created if missing. HttpContext.Current and its session must therefore be
                    // present.
                    string DirName = "~/DeliveryAdvicePDF/" + System.Web.HttpContext.Current.Session["dbName"];
                    var path = System.Web.HttpContext.Current.Server.MapPath(DirName);
                    if (!System.IO.Directory.Exists(path))
                    {
                        System.IO.Directory.CreateDirectory(path);
                    }
                    byte[] ArrBytPDF = System.IO.File.ReadAllBytes(System.IO.Path.Combine(path, "Purchase_" + documentEntity.DocumentNumber + ".pdf"));
                    documentEntity.File = ArrBytPDF;

                    // The stored name carries the count suffix even though the rendered file on
                    // disk has none, for example Purchase_PO7_2.pdf.
                    documentEntity.FileName = "Purchase_" + documentEntity.DocumentNumber + documentCount + ".pdf";
                }
                else
                {
                    // Other files keep the caller's bytes. Extension is appended directly, so it
                    // needs its leading dot.
                    documentEntity.FileName = "Purchase_" + documentEntity.DocumentNumber + documentCount + documentEntity.Extension;
                }



                _dBContext.ProcedureName = "DocumentInsert";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocumentNumber", documentEntity.DocumentNumber);
                _dBContext.AddParameters("FileName", documentEntity.FileName);

                // The extension parameter is taken from the final file name, so Purchase_PO7_1.pdf
                // sends .pdf.
                _dBContext.AddParameters("Extension", Path.GetExtension(documentEntity.FileName));
                _dBContext.AddParameters("File", documentEntity.File);
                _dBContext.AddParameters("Type", documentEntity.Type);
                _dBContext.AddParameters("Modified", DateTime.Now);
                // File must be non-null here, because its length is read for the size parameter.
                _dBContext.AddParameters("Size", documentEntity.File.Length);
                _dBContext.AddParameters("ItemLine", false);
                _dBContext.AddParameters("LineNo", 0);
                _dBContext.AddParameters("Posted", false);
                _dBContext.AddParameters("Longitude", documentEntity.Longitude);
                _dBContext.AddParameters("Latitude", documentEntity.Latitude);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();


            }
            catch (Exception ex)
            {
                throw ex;
            }
            return true;
        }

        /// <summary>
        /// Writes the header through AddUpdatePurchaseOrderDoc. For a foreign order, the main
        /// amount columns hold converted values and the F columns hold the amounts as entered. For
        /// a home-currency order, the F columns are 0.
        /// </summary>
        private void InsertUpdatePurchaseOrdDoc(PurchaseOrderDocEntity purchaseOrderDocEntity, bool isForeign)
        {
            try
            {
                _dBContext.ProcedureName = "AddUpdatePurchaseOrderDoc";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("OrdPDocID", purchaseOrderDocEntity.PurchaseOrderDocID);
                // SystemDate is the server's current date, separate from the journal date chosen
                // by the user.
                _dBContext.AddParameters("SystemDate", DateTime.Today);
                _dBContext.AddParameters("JournalDate", purchaseOrderDocEntity.JournalDate);
                _dBContext.AddParameters("Required", purchaseOrderDocEntity.RequiredDate);
                _dBContext.AddParameters("UserName", purchaseOrderDocEntity.UserName);
                _dBContext.AddParameters("VendName", purchaseOrderDocEntity.VendorName);
                _dBContext.AddParameters("ShipTo", purchaseOrderDocEntity.ShipTo);
                if (!isForeign)
                {
                    _dBContext.AddParameters("SubTotal", purchaseOrderDocEntity.SubTotal);
                    _dBContext.AddParameters("DiscAmt", purchaseOrderDocEntity.DiscountAmount);
                    _dBContext.AddParameters("VAT", purchaseOrderDocEntity.VAT);
                    _dBContext.AddParameters("Total", purchaseOrderDocEntity.Total);
                }
                else
                {
                    // Each foreign amount is converted and rounded, and Total is then rebuilt as
                    // their sum rather than converted from the entered Total. SubTotal 200,
                    // DiscountAmount 10 and VAT 30 at ExchangeValue 2 give 400, 20 and 60, for a
                    // Total of 480.
                    var subTotal = Math.Round((purchaseOrderDocEntity.SubTotal * purchaseOrderDocEntity.ExchangeValue), 2);
                    var discAmt = Math.Round((purchaseOrderDocEntity.DiscountAmount * purchaseOrderDocEntity.ExchangeValue), 2);
                    var vat = Math.Round((purchaseOrderDocEntity.VAT * purchaseOrderDocEntity.ExchangeValue), 2);
                    var total = subTotal + discAmt + vat;
                    _dBContext.AddParameters("SubTotal", subTotal);
                    _dBContext.AddParameters("DiscAmt", discAmt);
                    _dBContext.AddParameters("VAT", vat);
                    _dBContext.AddParameters("Total", total);
                }


                _dBContext.AddParameters("Notes", purchaseOrderDocEntity.Notes);
                _dBContext.AddParameters("IsPrinted", purchaseOrderDocEntity.IsPrinted);
                _dBContext.AddParameters("IsEmailed", purchaseOrderDocEntity.IsEmailed);
                _dBContext.AddParameters("IsCleared", purchaseOrderDocEntity.IsCleared);
                _dBContext.AddParameters("DocType", purchaseOrderDocEntity.DocType);
                _dBContext.AddParameters("BoughtFrom", purchaseOrderDocEntity.BoughtFrom);
                _dBContext.AddParameters("Currency", purchaseOrderDocEntity.Currency);
                _dBContext.AddParameters("IsForeign", purchaseOrderDocEntity.IsForeign);
                // Unconverted foreign amounts; a home-currency order sends 0 for each of them.
                _dBContext.AddParameters("SubTotalF", !purchaseOrderDocEntity.IsForeign ? 0M : purchaseOrderDocEntity.SubTotal);
                _dBContext.AddParameters("VATF", !purchaseOrderDocEntity.IsForeign ? 0M : purchaseOrderDocEntity.VAT);
                _dBContext.AddParameters("TotalF", !purchaseOrderDocEntity.IsForeign ? 0M : purchaseOrderDocEntity.Total);
                _dBContext.AddParameters("ExchangeRate", purchaseOrderDocEntity.ExchangeValue);
                _dBContext.AddParameters("Term", purchaseOrderDocEntity.Term);
                // A Department of 0 means none and is sent as a database null.
                _dBContext.AddParameters("Dept", purchaseOrderDocEntity.Department == 0 ? DBNull.Value : (object)purchaseOrderDocEntity.Department);
                _dBContext.AddParameters("Field1", purchaseOrderDocEntity.Field1);
                _dBContext.AddParameters("Field2", purchaseOrderDocEntity.Field2);
                _dBContext.AddParameters("Field3", purchaseOrderDocEntity.Field3);
                _dBContext.AddParameters("Field4", purchaseOrderDocEntity.Field4);
                _dBContext.AddParameters("Field5", purchaseOrderDocEntity.Field5);
                _dBContext.AddParameters("Field6", purchaseOrderDocEntity.Field6);
                _dBContext.AddParameters("Field7", purchaseOrderDocEntity.Field7);
                _dBContext.AddParameters("Field8", purchaseOrderDocEntity.Field8);
                _dBContext.AddParameters("Field9", purchaseOrderDocEntity.Field9);
                _dBContext.AddParameters("Field10", purchaseOrderDocEntity.Field10);
                _dBContext.AddParameters("Field11", purchaseOrderDocEntity.Field11);
                _dBContext.AddParameters("Field12", purchaseOrderDocEntity.Field12);

                _dBContext.AddParameters("SubFormatted", purchaseOrderDocEntity.SubTotalFormatted);
                _dBContext.AddParameters("VATFormatted", purchaseOrderDocEntity.VATFormatted);
                _dBContext.AddParameters("TotalFormatted", purchaseOrderDocEntity.TotalFormatted);
                _dBContext.AddParameters("DiscountPercentage", purchaseOrderDocEntity.DiscountPercentage);
                _dBContext.AddParameters("DiscAmtF", !purchaseOrderDocEntity.IsForeign ? 0M : purchaseOrderDocEntity.DiscountAmount);
                _dBContext.AddParameters("DiscountFormatted", purchaseOrderDocEntity.DiscountFormatted);

                // Optional source-document links and the status code are sent as database nulls
                // when absent.
                _dBContext.AddParameters("OrdFQDocID", purchaseOrderDocEntity.OrderFQDocID ?? (object)DBNull.Value);
                _dBContext.AddParameters("FQConvert", purchaseOrderDocEntity.IsFQConvert);
                _dBContext.AddParameters("SOCopy", purchaseOrderDocEntity.IsSOCopy);
                _dBContext.AddParameters("SOCopyMulti", purchaseOrderDocEntity.IsSOCopyMulti);
                _dBContext.AddParameters("StatusTypeCode", purchaseOrderDocEntity.StatusTypeCode ?? (object)DBNull.Value);
                _dBContext.AddParameters("Bookmark", purchaseOrderDocEntity.IsBookmark);


                _dBContext.AddParameters("AddInfo", purchaseOrderDocEntity.AdditionalInfo);
                _dBContext.AddParameters("Reference", purchaseOrderDocEntity.Reference);
                _dBContext.AddParameters("OrdRFQDocID", purchaseOrderDocEntity.OrderRFQDocID ?? (object)DBNull.Value);
                _dBContext.AddParameters("RFQConvert", purchaseOrderDocEntity.IsRFQConvert);
                _dBContext.AddParameters("NetItemWeight", purchaseOrderDocEntity.NetItemWeight);
                _dBContext.AddParameters("NetVolumetricWeight", purchaseOrderDocEntity.NetVolumetricWeight);
                // A null RevisionNumber or BuyerName is sent as DBNull.
                _dBContext.AddParameters("RevisionNumber", (object)purchaseOrderDocEntity.RevisionNumber ?? DBNull.Value);
                _dBContext.AddParameters("BuyerName", purchaseOrderDocEntity.BuyerName ?? (object)DBNull.Value);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                _dBContext.Save();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends every line in one call as the OrderDocPDTTableType table-valued parameter. The
        /// records are produced lazily while the command executes, so the list must not change
        /// until this method returns.
        /// </summary>
        public void AddPurchaseOrderDocDt(List<PurchaseOrderDocDTEntity> purchaseOrderDocDtData)
        {
            SqlParameter docPDT2Param = new SqlParameter();

            docPDT2Param.ParameterName = "@OrdDocDtData";
            docPDT2Param.SqlDbType = SqlDbType.Structured;
            docPDT2Param.Value = CreateSqlDataRecords((IEnumerable<PurchaseOrderDocDTEntity>)purchaseOrderDocDtData);
            docPDT2Param.TypeName = "OrderDocPDTTableType";
            _dBContext.ExecuteWithStoreProcedure("AddPurchaseOrderDocDt @OrdDocDtData", new object[] { docPDT2Param });
            _dBContext.Save();

        }

        /// <summary>
        /// Writes one approval-tracking row linking the requisition to the new order. The row holds
        /// the document total, creator, approver, creation date, the current time as the approval
        /// date, and the reason text. ShowStatus is always sent as true.
        /// </summary>
        public void ApproveRejectPOTracking(ApproveRejectPOTrackingEntity approveRejectPOTrackingEntity)
        {
            _dBContext.ProcedureName = "INSERTPOApprovalTracking";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("ReqQuoteDocID", approveRejectPOTrackingEntity.OrderRequisitionDocID);
            _dBContext.AddParameters("NewPODocID", approveRejectPOTrackingEntity.PurchaseOrderDocID);
            _dBContext.AddParameters("DocTotalIncl", approveRejectPOTrackingEntity.Total);
            _dBContext.AddParameters("DocCreatorUsername", approveRejectPOTrackingEntity.CreatorUsername);
            _dBContext.AddParameters("ApproverUsername", approveRejectPOTrackingEntity.UserName);
            _dBContext.AddParameters("DocCreationDate", approveRejectPOTrackingEntity.JournalDate);
            _dBContext.AddParameters("DateofApproval", DateTime.Now);
            _dBContext.AddParameters("DeclineReasonCodeText", approveRejectPOTrackingEntity.POApproveDeclineReason);
            _dBContext.AddParameters("ShowStatus", true);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();
        }

        /// <summary>
        /// Streams project rows into the four-column shape of GRVDocDTPrjTableType. One
        /// SqlDataRecord is reused and refilled for each row, which works because SqlClient reads
        /// each record before asking for the next.
        /// </summary>
        private IEnumerable<SqlDataRecord> CreateSqlDataRecords(List<InvOrderDocDTPrjEntity> orderDocDTPrjList)
        {
            SqlMetaData[] metaData = new SqlMetaData[4]
                {
                    new SqlMetaData("InvOrdDocID", SqlDbType.NVarChar, 50),
                    new SqlMetaData("LineNo", SqlDbType.Int),
                    new SqlMetaData("ProjNumber", SqlDbType.NVarChar, 50),
                    new SqlMetaData("Stage",SqlDbType.NVarChar,50),
                };

            SqlDataRecord fileRow = new SqlDataRecord(metaData);
            foreach (var _OrderDocPDTPrjData in orderDocDTPrjList)
            {
                fileRow.SetSqlString(0, _OrderDocPDTPrjData.InvOrdDocID);
                fileRow.SetSqlInt32(1, _OrderDocPDTPrjData.LineNo);
                fileRow.SetSqlString(2, _OrderDocPDTPrjData.ProjNumber);
                fileRow.SetSqlString(3, _OrderDocPDTPrjData.Stage);
                yield return fileRow;
            }
        }

        /// <summary>
        /// Passes null instead of an empty record stream when there are no project rows, since
        /// SqlClient rejects a structured parameter whose record sequence has no rows.
        /// </summary>
        public void OrderDocPDTPrjDataInsert(List<InvOrderDocDTPrjEntity> orderDocDTPrjList)
        {
            SqlParameter docPDT2Param = new SqlParameter();

            docPDT2Param.ParameterName = "@OrderDocPDTPrjData";
            docPDT2Param.SqlDbType = SqlDbType.Structured;
            docPDT2Param.Value = orderDocDTPrjList.Any() ? CreateSqlDataRecords(orderDocDTPrjList) : null;
            docPDT2Param.TypeName = "GRVDocDTPrjTableType";

            _dBContext.ExecuteWithStoreProcedure("OrderDocPDTPrjInsert @OrderDocPDTPrjData", new object[] { docPDT2Param });
            _dBContext.Save();
        }

        /// <summary>
        /// Builds line rows for OrderDocPDTTableType. The column list grows with
        /// MobileDatabaseVersion, so it must match the table type present in the database. The
        /// ordinals set below must follow this column order exactly.
        /// </summary>
        private IEnumerable<SqlDataRecord> CreateSqlDataRecords(IEnumerable<PurchaseOrderDocDTEntity> OrderDocDTEntityList)
        {
            int version = MobileDatabaseVersion;
            SqlMetaData[] metaData = new SqlMetaData[]
                {
                    new SqlMetaData("OrdDocID", SqlDbType.NVarChar, 50),
                    new SqlMetaData("LineNo", SqlDbType.Int),
                    new SqlMetaData("PartNumber", SqlDbType.NVarChar, 50),
                    new SqlMetaData("Location", SqlDbType.NVarChar, 10),
                    new SqlMetaData("PartDesc", SqlDbType.NVarChar, 500),
                    new SqlMetaData("BuyQty", SqlDbType.Money),
                    new SqlMetaData("BuyQtyRemaining", SqlDbType.Money),
                    new SqlMetaData("BuyUnit", SqlDbType.NVarChar, 15),
                    new SqlMetaData("StockQty", SqlDbType.Money),
                    new SqlMetaData("StockQtyRemaining", SqlDbType.Money),
                    new SqlMetaData("StockUnit", SqlDbType.NVarChar, 15),
                    new SqlMetaData("Type", SqlDbType.TinyInt),
                    new SqlMetaData("PriceEaExc", SqlDbType.Money),
                    new SqlMetaData("LineTotExc", SqlDbType.Money),
                    new SqlMetaData("LineTaxAmt", SqlDbType.Money),
                    new SqlMetaData("TaxCode", SqlDbType.NVarChar, 2),
                    new SqlMetaData("EaIncTax", SqlDbType.Money),
                    new SqlMetaData("TotIncTax", SqlDbType.Money),
                    new SqlMetaData("TaxObj", SqlDbType.Image),
                    new SqlMetaData("Currency", SqlDbType.NVarChar, 3),
                    new SqlMetaData("IsForeign", SqlDbType.Bit),
                    new SqlMetaData("PriceEaExcF", SqlDbType.Money),
                    new SqlMetaData("LineTotExcF", SqlDbType.Money),
                    new SqlMetaData("LineTaxAmtF", SqlDbType.Money),
                    new SqlMetaData("EaIncTaxF", SqlDbType.Money),
                    new SqlMetaData("TotIncTaxF", SqlDbType.Money),
                    new SqlMetaData("InvField1", SqlDbType.NVarChar, 100),
                    new SqlMetaData("InvField2", SqlDbType.NVarChar, 100),
                    new SqlMetaData("InvField3", SqlDbType.NVarChar, 100),
                    new SqlMetaData("InvField4", SqlDbType.NVarChar, 100),
                    new SqlMetaData("InvField5", SqlDbType.NVarChar, 100),
                    new SqlMetaData("InvField6", SqlDbType.NVarChar, 100),
                    new SqlMetaData("LineField1", SqlDbType.NVarChar, 50),
                    new SqlMetaData("LineField2", SqlDbType.NVarChar, 50),
                    new SqlMetaData("LineField3", SqlDbType.NVarChar, 50),
                    new SqlMetaData("LineField4", SqlDbType.NVarChar, 50),
                    new SqlMetaData("LineField5", SqlDbType.NVarChar, 50),
                    new SqlMetaData("LineField6", SqlDbType.NVarChar, 50),
                    new SqlMetaData("LineField7", SqlDbType.NVarChar, 50),
                    new SqlMetaData("LineField8", SqlDbType.NVarChar, 50),
                    new SqlMetaData("LineField9", SqlDbType.NVarChar, 50),
                    new SqlMetaData("LineField10", SqlDbType.NVarChar, 50),
                    new SqlMetaData("LineField11", SqlDbType.NVarChar, 50),
                    new SqlMetaData("LineField12", SqlDbType.NVarChar, 50),
                    new SqlMetaData("LineDiscPerc", SqlDbType.Money),
                    new SqlMetaData("LineDiscAmt", SqlDbType.Money),
                    new SqlMetaData("LineDiscAmtF", SqlDbType.Money),
                    new SqlMetaData("DiscountTax", SqlDbType.Bit),
                    new SqlMetaData("OrdSODocID", SqlDbType.NVarChar, 50),
                    new SqlMetaData("PartExtendedDesc", SqlDbType.NVarChar, -1),
                    new SqlMetaData("ItemWeight", SqlDbType.Money),
                    new SqlMetaData("VolumetricWeight", SqlDbType.Money),
                    new SqlMetaData("TransactionFieldID", SqlDbType.UniqueIdentifier)
                };

            // The base list has 53 columns, ordinals 0 to 52. Version 1333 up to 1385 adds a
            // sales-order line number for 54 columns. Version 1386 and above also adds two
            // process-job columns, for 56.
            if (version >= 1333)
            {
                Array.Resize<SqlMetaData>(ref metaData, metaData.Length + 1);
                metaData[metaData.Length - 1] = new SqlMetaData("SODocItemLineNo", SqlDbType.Int);

            }
            if (version >= 1386)
            {
                Array.Resize<SqlMetaData>(ref metaData, metaData.Length + 1);
                metaData[metaData.Length - 1] = new SqlMetaData("strProcessJobDocID", SqlDbType.NVarChar, 50);
                Array.Resize<SqlMetaData>(ref metaData, metaData.Length + 1);
                metaData[metaData.Length - 1] = new SqlMetaData("intPJDocItemLineNo", SqlDbType.Int);

            }


            SqlDataRecord fileRow = new SqlDataRecord(metaData);
            foreach (var _OrderDocDTEntity in OrderDocDTEntityList)
            {
                // TaxObj is typed as object here. The as-cast yields bytes only when it already
                // holds a byte array, and null for anything else, a tax line object included.
                var TaxObj = _OrderDocDTEntity.TaxObj as byte[];

                fileRow.SetSqlString(0, _OrderDocDTEntity.PurchaseOrderDocID);
                fileRow.SetSqlInt32(1, _OrderDocDTEntity.LineNumber);
                fileRow.SetSqlString(2, _OrderDocDTEntity.PartNumber);
                fileRow.SetSqlString(3, _OrderDocDTEntity.Location);
                fileRow.SetSqlString(4, _OrderDocDTEntity.PartDescription);
                fileRow.SetSqlMoney(5, _OrderDocDTEntity.BuyQty);
                fileRow.SetSqlMoney(6, _OrderDocDTEntity.BuyQtyRemain);
                fileRow.SetSqlString(7, _OrderDocDTEntity.BuyUnit);
                fileRow.SetSqlMoney(8, _OrderDocDTEntity.StockQty);
                fileRow.SetSqlMoney(9, _OrderDocDTEntity.StockQtyRemain);
                fileRow.SetSqlString(10, _OrderDocDTEntity.StockUnit);
                // Written as a tiny int, so a line Type must fit in 0 to 255.
                fileRow.SetSqlByte(11, _OrderDocDTEntity.Type);
                fileRow.SetSqlMoney(12, _OrderDocDTEntity.PriceEaExc);
                fileRow.SetSqlMoney(13, _OrderDocDTEntity.LineTotalExc);
                fileRow.SetSqlMoney(14, _OrderDocDTEntity.LineTaxAmount);
                fileRow.SetSqlString(15, _OrderDocDTEntity.TaxCode);
                fileRow.SetSqlMoney(16, _OrderDocDTEntity.EaIncTax);
                fileRow.SetSqlMoney(17, _OrderDocDTEntity.TotalIncTax);
                fileRow.SetSqlBinary(18, TaxObj);
                fileRow.SetSqlString(19, _OrderDocDTEntity.Currency);
                fileRow.SetSqlBoolean(20, _OrderDocDTEntity.IsForeign);
                fileRow.SetSqlMoney(21, _OrderDocDTEntity.PriceEaExcF);
                fileRow.SetSqlMoney(22, _OrderDocDTEntity.LineTotalExcF);
                fileRow.SetSqlMoney(23, _OrderDocDTEntity.LineTaxAmountF);
                fileRow.SetSqlMoney(24, _OrderDocDTEntity.EaIncTaxF);
                fileRow.SetSqlMoney(25, _OrderDocDTEntity.TotalIncTaxF);
                fileRow.SetSqlString(26, _OrderDocDTEntity.InvField1);
                fileRow.SetSqlString(27, _OrderDocDTEntity.InvField2);
                fileRow.SetSqlString(28, _OrderDocDTEntity.InvField3);
                fileRow.SetSqlString(29, _OrderDocDTEntity.InvField4);
                fileRow.SetSqlString(30, _OrderDocDTEntity.InvField5);
                fileRow.SetSqlString(31, _OrderDocDTEntity.InvField6);
                fileRow.SetSqlString(32, _OrderDocDTEntity.LineField1);
                fileRow.SetSqlString(33, _OrderDocDTEntity.LineField2);
                fileRow.SetSqlString(34, _OrderDocDTEntity.LineField3);
                fileRow.SetSqlString(35, _OrderDocDTEntity.LineField4);
                fileRow.SetSqlString(36, _OrderDocDTEntity.LineField5);
                fileRow.SetSqlString(37, _OrderDocDTEntity.LineField6);
                fileRow.SetSqlString(38, _OrderDocDTEntity.LineField7);
                fileRow.SetSqlString(39, _OrderDocDTEntity.LineField8);
                fileRow.SetSqlString(40, _OrderDocDTEntity.LineField9);
                fileRow.SetSqlString(41, _OrderDocDTEntity.LineField10);
                fileRow.SetSqlString(42, _OrderDocDTEntity.LineField11);
                fileRow.SetSqlString(43, _OrderDocDTEntity.LineField12);
                fileRow.SetSqlMoney(44, _OrderDocDTEntity.LineDiscountPercentage);
                fileRow.SetSqlMoney(45, _OrderDocDTEntity.DiscountAmount);
                fileRow.SetSqlMoney(46, _OrderDocDTEntity.DiscountAmountF);
                fileRow.SetSqlBoolean(47, _OrderDocDTEntity.IsDiscountTax);
                fileRow.SetSqlString(48, _OrderDocDTEntity.OrderSODocID);
                fileRow.SetSqlString(49, _OrderDocDTEntity.PartExtendedDesc);
                fileRow.SetSqlMoney(50, _OrderDocDTEntity.ItemWeight);
                fileRow.SetSqlMoney(51, _OrderDocDTEntity.VolumetricWeight);
                fileRow.SetSqlGuid(52, _OrderDocDTEntity.TransactionFieldID);
                // These optional ordinals exist only when the matching columns were appended
                // above, so the version checks must mirror those.
                if (version >= 1333)
                {
                    fileRow.SetSqlInt32(53, _OrderDocDTEntity.SODocItemLineNo);
                }
                if (version >= 1386)
                {
                    // The process-job columns are always sent as an empty string and 0.
                    fileRow.SetSqlString(54, string.Empty);
                    fileRow.SetSqlInt32(55, 0);
                }
                yield return fileRow;
            }
        }

        /// <summary>
        /// Streams dimension rows for InvoiceDocDimensionsTableType and reuses one record in the
        /// same way. Value is sent as money, so it keeps four decimal places.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecords(IEnumerable<InvoiceDocDimensionsEntity> invoiceDocDimensionsEntityList)
        {
            SqlMetaData[] metaData = new SqlMetaData[]
                {
                    new SqlMetaData("InvDocID", SqlDbType.NVarChar, 100),
                    new SqlMetaData("DocLineNo", SqlDbType.Int),
                    new SqlMetaData("DimLineNo", SqlDbType.Int),
                    new SqlMetaData("DimColNo", SqlDbType.Int),
                    new SqlMetaData("Value", SqlDbType.Money),
                    new SqlMetaData("DimColHeading", SqlDbType.NVarChar, 200),
                    new SqlMetaData("IsVisible", SqlDbType.Bit),
                    new SqlMetaData("IsAllowEditing", SqlDbType.Bit)

                };
            SqlDataRecord fileRow = new SqlDataRecord(metaData);
            foreach (var invoiceDocDimensionsEntity in invoiceDocDimensionsEntityList)
            {
                fileRow.SetSqlString(0, invoiceDocDimensionsEntity.InvDocID);
                fileRow.SetSqlInt32(1, invoiceDocDimensionsEntity.DocLineNo);
                fileRow.SetSqlInt32(2, invoiceDocDimensionsEntity.DimLineNo);
                fileRow.SetSqlInt32(3, invoiceDocDimensionsEntity.DimColNo);
                fileRow.SetSqlMoney(4, invoiceDocDimensionsEntity.Value);
                fileRow.SetSqlString(5, invoiceDocDimensionsEntity.DimColHeading);
                fileRow.SetSqlBoolean(6, invoiceDocDimensionsEntity.IsVisible);
                fileRow.SetSqlBoolean(7, invoiceDocDimensionsEntity.IsAllowEditing);
                yield return fileRow;
            }
        }

        /// <summary>
        /// Computes a new revision entry ID and revision number in code, then inserts them through
        /// InsertInvoiceDocREVAndREVDTPurchase with status Active. The entry ID is one past the
        /// table's highest, or 1 when the table is empty; a highest value of 41 gives 42. The
        /// revision number is one past this document's highest. When that maximum comes back null,
        /// Convert.ToInt32 gives 0, so the first revision is 1.
        /// </summary>
        private void InsertInvoiceDocREVAndREVDT(string documentNumber, int module)
        {
            var lngEntID = (long)0;
            lngEntID = _dBContext.Repository<Model.tblInvoiceDocREV>().Table().Count() == 0 ? 1 : _dBContext.Repository<Model.tblInvoiceDocREV>().Table().Max(a => a.lngEntID) + 1;
            var intRevisionNumber = new int?(0);
            intRevisionNumber = new int?(Convert.ToInt32(_dBContext.Repository<Model.tblInvoiceDocREV>().Table().Where(x => x.strInvDocID == documentNumber).Max(a => a.intRevisionNumber)));
            intRevisionNumber = intRevisionNumber + 1;
            _dBContext.ProcedureName = "InsertInvoiceDocREVAndREVDTPurchase";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("DocumentNumber", documentNumber);
            _dBContext.AddParameters("RevID", lngEntID);
            _dBContext.AddParameters("ReferenceNumber", intRevisionNumber);
            _dBContext.AddParameters("Module", module);
            _dBContext.AddParameters("RevisionNumberStatus", NorreLio.Obberen.Common.Settings.mEntEnums.PL_DocumentRevisionStatus.Active);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();
        }

        /// <summary>
        /// Sends the same vendor name in both parameters of UpdateVendorsOpenOrders.
        /// </summary>
        private void UpdateVendorsOpenOrders(string vendor)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateVendorsOpenOrders";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Vend1", vendor);
                _dBContext.AddParameters("Vend2", vendor);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Calls UpdateIDs with every sales and quote parameter as DBNull, so only the purchase
        /// counter for this document type carries a value. DocType 1 sends NextPONumber, DocType 2
        /// sends NextRQNumber, and any other type sends neither. From database version 1322, two
        /// lay-by parameters are added as nulls.
        /// </summary>
        private void UpdateLastIds(PurchaseOrderDocEntity purchaseOrderDocEntity)
        {
            try
            {
                int LastIds = MobileDatabaseVersion;
                _dBContext.ProcedureName = "UpdateIDs";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("NextQuoteNumber", DBNull.Value);
                _dBContext.AddParameters("NextCRNumber", DBNull.Value);
                _dBContext.AddParameters("NextSONumber", DBNull.Value);
                _dBContext.AddParameters("IsQuote", DBNull.Value);
                _dBContext.AddParameters("IsNextCRNumber", DBNull.Value);
                _dBContext.AddParameters("IsQuoteToSo", DBNull.Value);
                _dBContext.AddParameters("IsSalesFreehandQuotes", DBNull.Value);
                _dBContext.AddParameters("IsSalesOrder", DBNull.Value);
                _dBContext.AddParameters("Date", DBNull.Value);
                _dBContext.AddParameters("User", DBNull.Value);
                _dBContext.AddParameters("ExistingQuoteNumber", DBNull.Value);
                _dBContext.AddParameters("SalesFQDocNumber", DBNull.Value);
                if (LastIds >= 1322)
                {
                    _dBContext.AddParameters("IsLayby ", DBNull.Value);
                    _dBContext.AddParameters("NextLBNumber", DBNull.Value);
                }

                if (purchaseOrderDocEntity.DocType == 1) // For Purchase Order
                {
                    _dBContext.AddParameters("NextPONumber", purchaseOrderDocEntity.NextPONumber);
                }
                if (purchaseOrderDocEntity.DocType == 2) // For Requisition 
                {
                    _dBContext.AddParameters("NextRQNumber", purchaseOrderDocEntity.NextRQNumber);
                }


                var lastid = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                _dBContext.Save();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// On SQL Server, all rows go in one table-valued call together with the delete flag and
        /// document number, and an empty list sends null. Other providers insert one row per
        /// procedure call, and there the delete flag and document number are not passed.
        /// </summary>
        private void InvoiceDocPDimensionsDataInsert(List<InvoiceDocDimensionsEntity> invoiceDocDimensionsEntityList, bool isDeleteRecordFirst, string documentNumber)
        {
            try
            {
                if (_dBContext.ProviderType == DataProvider.SqlServer)
                {
                    SqlParameter docPDT2Param = new SqlParameter();
                    docPDT2Param.ParameterName = "@InvoiceDocPDimensionsData";
                    docPDT2Param.SqlDbType = SqlDbType.Structured;
                    docPDT2Param.Value = invoiceDocDimensionsEntityList.Any() ? CreateSqlDataRecords((invoiceDocDimensionsEntityList)) : null;
                    docPDT2Param.TypeName = "InvoiceDocDimensionsTableType";
                    _dBContext.ExecuteWithStoreProcedure("InvoiceDocPDimensionsInsert @InvoiceDocPDimensionsData, @IsDeleteRecordFirst ,@DocumentNumber",
                        new object[] { docPDT2Param, new SqlParameter("IsDeleteRecordFirst", SqlDbType.Bit) { Value = isDeleteRecordFirst }, new SqlParameter("DocumentNumber", SqlDbType.NVarChar) { Value = documentNumber } });
                    _dBContext.Save();
                }
                else
                {
                    foreach (var invoiceDocDimensionsEntity in invoiceDocDimensionsEntityList)
                    {

                        _dBContext.ProcedureName = "InvoiceDocPDimensionsInsert";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("InvDocID", invoiceDocDimensionsEntity.InvDocID);
                        _dBContext.AddParameters("DocLineNo", invoiceDocDimensionsEntity.DocLineNo);
                        _dBContext.AddParameters("DimLineNo", invoiceDocDimensionsEntity.DimLineNo);
                        _dBContext.AddParameters("DimColNo", invoiceDocDimensionsEntity.DimColNo);
                        _dBContext.AddParameters("Value", invoiceDocDimensionsEntity.Value);
                        _dBContext.AddParameters("DimColHeading", invoiceDocDimensionsEntity.DimColHeading);
                        _dBContext.AddParameters("IsVisible", invoiceDocDimensionsEntity.IsVisible);
                        _dBContext.AddParameters("IsAllowEditing", invoiceDocDimensionsEntity.IsAllowEditing);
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
        /// Inserts each value as its own row and saves immediately. The inner TransactionScope
        /// joins any ambient one, so inside AddOrder these rows commit or roll back with the order.
        /// SQL Server error 2627, a unique-key violation, means the value already exists, and that
        /// row is skipped. The error is caught either as a direct SqlException or nested two levels
        /// inside a DbUpdateException. Any other error stops the whole list.
        /// </summary>
        public string SaveOptionalFieldsAutoComplete(List<AutoCompleteEntity> autoCompleteList)
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {
                    foreach (var auto in autoCompleteList)
                    {
                        try
                        {
                            var tblAutoComplete = new Model.tblAutoComplete { intField = auto.Field, strValue = auto.Value, intModule = auto.Module };
                            _dBContext.Repository<Model.tblAutoComplete>().Insert(tblAutoComplete);
                            _dBContext.Save();
                        }
                        catch (SqlException e)
                        {
                            if (e.Number != 2627)
                                throw e;
                        }
                        catch (Exception ex)
                        {
                            var DbError = ex as System.Data.Entity.Infrastructure.DbUpdateException;
                            var SqlException = DbError?.InnerException?.InnerException as System.Data.SqlClient.SqlException;
                            if (SqlException?.Number == 2627)
                            {
                                continue;
                            }
                            throw ex;
                        }

                    }
                    transaction.Complete();
                }

                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the first boolean from CheckPOAlreadyCleared, or false when the procedure
        /// returns no rows.
        /// </summary>
        public bool CheckPOAlreadyCleared(string docId)
        {
            _dBContext.ProcedureName = "CheckPOAlreadyCleared";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("docId", docId);
            var result = _dBContext.ExecWithStoreProcedure<bool>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            _dBContext.Save();
            return result;
        }

        /// <summary>
        /// Checks first, then clears, as two separate calls. A requisition that is already approved
        /// or declined raises InvalidOperationException before anything is changed.
        /// </summary>
        public void ClearPORequisition(string ordId, bool calledFromDecline = false)
        {
            var IsPOAlreadyCleared = CheckPOAlreadyCleared(ordId);
            if (IsPOAlreadyCleared)
            {
                throw new InvalidOperationException("Order is already Approved/Declined");
            }

            _dBContext.ProcedureName = "ClearPORequisition";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("OrdPDocID", ordId);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();
        }

        /// <summary>
        /// Calls the TransferDocument procedure with the source and target document IDs and
        /// rethrows any failure.
        /// </summary>
        public void TransferDocument(string fromDocId, string toDocId)
        {
            try
            {
                _dBContext.ProcedureName = "TransferDocument";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("fromDocId", fromDocId);
                _dBContext.AddParameters("toDocId", toDocId);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the documents the GetAllDocsForApproval procedure lists for the given user.
        /// </summary>
        public IEnumerable<DocsForApprovalEntity> GetAllDocsForApproval(string username)
        {
            try
            {
                _dBContext.ProcedureName = "GetAllDocsForApproval";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("username", username);
                return _dBContext.ExecWithStoreProcedure<DocsForApprovalEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The single-argument form calls the multi-level procedure with only the user name. The
        /// five-argument overload below adds the approval-type flags.
        /// </summary>
        public IEnumerable<DocsForApprovalEntity> GetAllDocsForApprovalMultiLevel(string username)
        {
            try
            {
                _dBContext.ProcedureName = "GetAllDocsForApprovalMultiLevel";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("UserName", username);
                return _dBContext.ExecWithStoreProcedure<DocsForApprovalEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }


        }

        /// <summary>
        /// Passes which document kinds the user may approve: purchase orders, inventory
        /// requisitions, credit requests and journal entries. Journal entries go under the
        /// procedure's GeneralLedgerJournalApprovalsActivated parameter name.
        /// </summary>
        public IEnumerable<DocsForApprovalEntity> GetAllDocsForApprovalMultiLevel(string username, bool isApprovePurchaseOrders,
            bool isApproveInvRequisitions, bool isApproveCreditRequests,
            bool isApproveJournalEntryRequest)
        {
            try
            {
                _dBContext.ProcedureName = "GetAllDocsForApprovalMultiLevel";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("username", username);
                _dBContext.AddParameters("ApprovePurchaseOrders", isApprovePurchaseOrders);
                _dBContext.AddParameters("ApproveInvRequisitions", isApproveInvRequisitions);
                _dBContext.AddParameters("ApproveCreditRequest", isApproveCreditRequests);
                _dBContext.AddParameters("GeneralLedgerJournalApprovalsActivated", isApproveJournalEntryRequest);
                return _dBContext.ExecWithStoreProcedure<DocsForApprovalEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Clears the requisition and records the decline with the caller's reason in one scope. If
        /// the requisition was already cleared, the InvalidOperationException leaves nothing
        /// written. Returns Done on success.
        /// </summary>
        public string DeclinePurchaseRequisition(ApproveRejectPOTrackingEntity approveRejectPOTrackingEntity)
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {
                    ClearPORequisition(approveRejectPOTrackingEntity.OrderRequisitionDocID, true);
                    ApproveRejectPOTracking(new ApproveRejectPOTrackingEntity
                    {
                        OrderRequisitionDocID = approveRejectPOTrackingEntity.OrderRequisitionDocID,
                        PurchaseOrderDocID = approveRejectPOTrackingEntity.PurchaseOrderDocID,
                        Total = approveRejectPOTrackingEntity.Total,
                        CreatorUsername = approveRejectPOTrackingEntity.CreatorUsername,
                        UserName = approveRejectPOTrackingEntity.UserName,
                        JournalDate = approveRejectPOTrackingEntity.JournalDate,
                        POApproveDeclineReason = approveRejectPOTrackingEntity.POApproveDeclineReason
                    });

                    transaction.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }


        /// <summary>
        /// Returns the approver user names the procedure lists for the given order document.
        /// </summary>
        public IEnumerable<string> GetApproverListbyDocNumber(string strOrdPDocID)
        {
            try
            {
                _dBContext.ProcedureName = "GetApproverListbyDocNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("strOrdPDocID", strOrdPDocID);
                var approverList = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return approverList;
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }

        /// <summary>
        /// Sets one approver's status for a document within an approver group and returns Done.
        /// </summary>
        public string UpdateApproverStatus(PQApprovalsUserTracking pqApprovalsUserTracking)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateApproverStatus";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SqlDocNumber", pqApprovalsUserTracking.OrdPDocID);
                _dBContext.AddParameters("SqlGroupId", pqApprovalsUserTracking.GroupId);
                _dBContext.AddParameters("SqlUserName", pqApprovalsUserTracking.UserName);
                _dBContext.AddParameters("SqlStatus", pqApprovalsUserTracking.ApprovalStatus);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Rewrites the notification JSON before storing it. For a non-adjusting approval with
        /// PQNotificationData, the next approver is the one at the current priority plus one, so
        /// priority 2 looks up level 3; no match gives an empty name. The sender is the
        /// requisition's creator, found by the PODocumentID inside the JSON. Both names are written
        /// back into the JSON, which is saved through AddUpdateNotificationData before Done is
        /// returned.
        /// </summary>
        public string POApproveNotificationRaise(AuthorizeApproveRejectEntity auth)
        {
            string updatedJsondata;
            // Deserialization runs before the try block, so malformed JSON is thrown straight to
            // the caller.
            var UpdatedJsonObj = Newtonsoft.Json.JsonConvert.DeserializeObject<NotificationData>(auth.NotificationJsonData);
           
            if (!auth.IsAdjusting && auth.PQNotificationData != null)
            {
                int nextPriorityLevel = Convert.ToInt32(auth.PQNotificationData.CurrentUserPriority) + 1;
                auth.ApproverName = GetNextApproverName(Convert.ToString(auth.PQNotificationData.GroupId), nextPriorityLevel,false) ?? string.Empty;
                UpdatedJsonObj.POApproverName = auth.ApproverName;
            }

            auth.SenderName = GetRequisitionCreateUserName(UpdatedJsonObj.PODocumentID);
            UpdatedJsonObj.POCreatedBy = auth.SenderName;
            updatedJsondata = Newtonsoft.Json.JsonConvert.SerializeObject(UpdatedJsonObj);            
            auth.NotificationJsonData = updatedJsondata;

            try
            {
                _dBContext.ProcedureName = "AddUpdateNotificationData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("NotificationID", auth.NotificationID);
                _dBContext.AddParameters("SenderName", auth.SenderName);
                _dBContext.AddParameters("ApproverName", auth.ApproverName);
                _dBContext.AddParameters("NotificationType", auth.NotificationType);
                _dBContext.AddParameters("NotificationData", auth.NotificationJsonData);
                _dBContext.AddParameters("ApprovalStatus", auth.ApprovalStatus);
                _dBContext.AddParameters("CreatedDateTime", auth.CreatedDateTime);
                _dBContext.AddParameters("UpdatedDateTime", auth.UpdatedDateTime);
                _dBContext.AddParameters("IsAdjusting", auth.IsAdjusting);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Returns the first limit row for the document, or null when there is none.
        /// </summary>
        public PQApprovalsDocLimit GetApprovalsDocLimitDetailsByDocNumber(string strOrdPDocID)
        {
            try
            {
                _dBContext.ProcedureName = "GetApprovalsDocLimitDetailsByDocNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("strOrdPDocID", strOrdPDocID);
                return _dBContext.ExecWithStoreProcedure<PQApprovalsDocLimit>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }

        /// <summary>
        /// Notifies only the next approver in line, and only when the group is set to notify
        /// approvers consecutively. Returns Done when nothing needed sending, after an email, or
        /// when the SMS gateway reports success. Returns null when the gateway reports failure or
        /// any exception occurs.
        /// </summary>
        public string SendConsecutiveNotificationToApprover(PQNotificationData pQNotificationData)
        {
            try
            {
                //Get Type of Notification			
                if (GetPurchaseRequisitionNotificationType(Convert.ToString(pQNotificationData.GroupId)) == Convert.ToInt32(PQApproverNotificationOrder.Notify_Approvers_Consecutively))
                {
                    // With no preferred mode, or a mode other than SMS or EMAIL in any letter
                    // case, nothing is sent and the method falls through to Done.
                    string strPreferredNotification = GetPreferredNotificationMode(Convert.ToString(pQNotificationData.GroupId), pQNotificationData.strOrdPDocID);
                    if (!string.IsNullOrEmpty(strPreferredNotification))
                    {
                        string UserName = GetRequisitionCreateUserName(pQNotificationData.strOrdPDocID);
                        if (strPreferredNotification.ToUpper() == "SMS")
                        {
                            // Template type 0 in its SMS form. The placeholders are replaced with
                            // the document number, today's short date, the creator and the total.
                            string _strMessage = GetNotificationMessages(0, false);
                            _strMessage = _strMessage.Replace("*NN*", pQNotificationData.strOrdPDocID);
                            _strMessage = _strMessage.Replace("*DD*", DateTime.Now.ToShortDateString());
                            _strMessage = _strMessage.Replace("*UU*", UserName);
                            _strMessage = _strMessage.Replace("*TT*", Convert.ToString(pQNotificationData.Total));
                            //Send Message
                            int nextPriorityLevel = Convert.ToInt32(pQNotificationData.CurrentUserPriority) + 1;
                            string strCellNumber = GetApproverCellOrEmail(Convert.ToString(pQNotificationData.GroupId), nextPriorityLevel, false);
                            // Hands the message to the SendSMSNotificationForPOApproval procedure.
                            // A new SMSGateway's SendAndReceive result then decides the return
                            // value.
                            SendSMSNotificationForPOApproval(strCellNumber, _strMessage);
                            SMSGateway objSMSGateway = new SMSGateway();
                            if (objSMSGateway.SendAndReceive())
                            {
                                return "Done";
                            }
                            else
                            {
                                return null;
                            }



                        }
                        else if (strPreferredNotification.ToUpper() == "EMAIL")
                        {
                            string _strMessage = GetNotificationMessages(0, true);
                            _strMessage = _strMessage.Replace("*NN*", pQNotificationData.strOrdPDocID);
                            _strMessage = _strMessage.Replace("*DD*", DateTime.Now.ToShortDateString());
                            _strMessage = _strMessage.Replace("*UU*", UserName);
                            _strMessage = _strMessage.Replace("*TT*", Convert.ToString(pQNotificationData.Total));
                            //Send Email
                            int nextPriorityLevel = Convert.ToInt32(pQNotificationData.CurrentUserPriority) + 1;
                            string strEmailAddress = GetApproverCellOrEmail(Convert.ToString(pQNotificationData.GroupId), nextPriorityLevel, true);
                            var objEmail = new Email();
                            // Company mail options are loaded before sending, and the sender
                            // address argument is empty.
                            objEmail.GetCompanyOptions();
                            objEmail.SendMail(strEmailAddress, "Purchase Quote Approval", _strMessage, "", null, null);

                            return "Done";
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                return null;

            }
            return "Done";
        }

        /// <summary>
        /// Notifies every approver whose status is Pending by SMS, email or both, depending on
        /// whether their preferred notification text contains SMS or EMAIL. The templates are
        /// loaded once before the loop. A failed or empty contact lookup skips that channel for
        /// that approver only. Any other exception ends the loop and returns null.
        /// </summary>
        public string SendNotificationToApprover(PQNotificationData pQNotificationData, List<POApprovalsDocLimitEntity> pOApprovalsDocLimitEntities)
        {
            try
            {

                NotificationMessagesEntity objNotification = pOApproversService.GetNotificationMessagesDT(0, 1);

                foreach (POApprovalsDocLimitEntity objAppl in pOApprovalsDocLimitEntities)
                {
                    if (objAppl.DocStatus == POApproversService.PQUserApprovalStatus.Pending.ToString())
                    {
                        //Send			
                        if (objAppl.PreferredNotification.ToString().Contains("SMS"))
                        {
                            string strApproverCellNumber = "";
                            try
                            {
                                strApproverCellNumber = Strings.Trim(pOApproversService.GetApproverCellNumber(objAppl.UserName));
                                if (strApproverCellNumber == null)
                                {
                                    strApproverCellNumber = "";
                                }
                            }
                            catch
                            {
                                strApproverCellNumber = "";
                            }
                            if (strApproverCellNumber.Length > 0)
                            {
                                string _strMessage = objNotification.NotificationSMS;
                                // SMS placeholders: document number, today's short date,
                                // requisition creator, total, supplier number and supplier name.
                                _strMessage = _strMessage.Replace("*NN*", pQNotificationData.strOrdPDocID);
                                _strMessage = _strMessage.Replace("*DD*", DateTime.Now.ToShortDateString());
                                _strMessage = _strMessage.Replace("*UU*", objAppl.RequisitionCreatedUName);
                                _strMessage = _strMessage.Replace("*TT*", Convert.ToString(pQNotificationData.Total));
                                _strMessage = _strMessage.Replace("*PP*", objAppl.SupplierNumber);
                                _strMessage = _strMessage.Replace("*MM*", objAppl.SupplierName);
                                SendSMSNotificationForPOApproval(strApproverCellNumber, _strMessage);
                            }
                        }

                        if (objAppl.PreferredNotification.ToString().Contains("EMAIL"))
                        {
                            string _strApproverEmailAddress = "";
                            try
                            {
                                _strApproverEmailAddress = Strings.Trim(pOApproversService.GetApproverEmailAddress(objAppl.UserName));
                                if (_strApproverEmailAddress == null)
                                {
                                    _strApproverEmailAddress = "";
                                }
                            }
                            catch
                            {
                                _strApproverEmailAddress = "";
                            }
                            if (_strApproverEmailAddress.Length > 0)
                            {
                                var objEmail = new Email();
                                string _strMessage = objNotification.NotificationEMAIL;
                                _strMessage = _strMessage.Replace("*NN*", pQNotificationData.strOrdPDocID);
                                _strMessage = _strMessage.Replace("*DD*", DateTime.Now.ToShortDateString());
                                _strMessage = _strMessage.Replace("*UU*", objAppl.RequisitionCreatedUName);
                                // The email total is prefixed with the home currency symbol.
                                // String.Format uses the total's own text as the format string, so
                                // a total of 1500.5 appears as Total(symbol)1500.5.
                                _strMessage = _strMessage.Replace("*TT*", "Total" + "(" + Palladium.Common.Shared.SystemVariables.PL_HomeCurrencySymbol + ")" + String.Format(pQNotificationData.Total.ToString(), 2));
                                _strMessage = _strMessage.Replace("*PP*", objAppl.SupplierNumber);
                                _strMessage = _strMessage.Replace("*MM*", objAppl.SupplierName);
                                string FromEmail = "";
                                objEmail.SendMail(_strApproverEmailAddress, "Purchase Quote Approval", _strMessage, FromEmail, null, "true");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                return null;
            }
            return "Done";
        }

        /// <summary>
        /// Emails the requisition's creator a fixed approval message, using the address returned by
        /// the CRM service's user lookup. Returns Done, or null on any failure.
        /// </summary>
        public string SendNotificationToCreator(PQNotificationData pQNotificationData)
        {
            try
            {
                string userName = GetRequisitionCreateUserName(pQNotificationData.strOrdPDocID);
                string strMessage = "Purchase Requisition Document Number : *NN* has been created on *DD* for the amount of *TT* by *UU* has been approved.";
                strMessage = strMessage.Replace("*NN*", pQNotificationData.strOrdPDocID);
                strMessage = strMessage.Replace("*DD*", DateTime.Now.ToShortDateString());
                strMessage = strMessage.Replace("*UU*", userName);
                strMessage = strMessage.Replace("*TT*", Convert.ToString(pQNotificationData.Total));
                string strEmailAddress = _cRMActivityService.GetUserEmailID(userName);
                var objEmail = new Email();
                objEmail.GetCompanyOptions();
                objEmail.SendMail(strEmailAddress, "Purchase Quote Approval", strMessage, "", null, null);

                return "Done";
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// The private lookups below share one shape: set the procedure, reset and add parameters
        /// on the shared context, execute, and take the first result. A procedure returning no rows
        /// therefore yields 0 here and null from the string lookups.
        /// </summary>
        private int GetPurchaseRequisitionNotificationType(string groupId)
        {
            _dBContext.ProcedureName = "GetPurchaseRequisitionNotificationType";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("intGroupID", groupId);
            var Result = _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            _dBContext.Save();
            return Result;
        }

        private string GetRequisitionCreateUserName(string strOrdPDocID)
        {
            _dBContext.ProcedureName = "GetRequisitionCreateUserName";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("strOrdPDocID", strOrdPDocID);
            var Result = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            _dBContext.Save();
            return Result;
        }

        /// <summary>
        /// Returns the approver name at the given priority level within the group.
        /// </summary>
        private string GetNextApproverName(string intApproverGroupId, int nextPriorityLevel,bool isEmail)
        {
            _dBContext.ProcedureName = "GetNextApproverName";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("intApproverGroupId", intApproverGroupId);
            _dBContext.AddParameters("nextPriorityLevel", nextPriorityLevel);
            var Result = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            _dBContext.Save();
            return Result;
        }

        private string GetPreferredNotificationMode(string groupId, string strDocId)
        {
            _dBContext.ProcedureName = "GetPreferredNotificationMode";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("intGroupID", groupId);
            _dBContext.AddParameters("strOrdPDocID", strDocId);
            var Result = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            _dBContext.Save();
            return Result;

        }

        /// <summary>
        /// Returns the template text for an approver type, in its email form when isEmail is true.
        /// A null result makes the callers' Replace calls throw, which ends in their null return.
        /// </summary>
        private string GetNotificationMessages(int intApproverType, bool isEmail)
        {
            _dBContext.ProcedureName = "Getnotificationmessages";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("intApproverType", intApproverType);
            _dBContext.AddParameters("IsEmail", isEmail);
            var Result = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            _dBContext.Save();
            return Result;
        }

        /// <summary>
        /// Returns a cell number, or an email address when isEmail is true, for the approver at the
        /// given level.
        /// </summary>
        private string GetApproverCellOrEmail(string intApproverGroupId, int nextPriorityLevel, bool isEmail)
        {
            _dBContext.ProcedureName = "GetApproverCellOrEmail";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("intApproverGroupId", intApproverGroupId);
            _dBContext.AddParameters("nextPriorityLevel", nextPriorityLevel);
            _dBContext.AddParameters("IsEmail", isEmail);
            var Result = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            _dBContext.Save();
            return Result;
        }

        /// <summary>
        /// Executes SendSMSNotificationForPOApproval and discards whatever it returns.
        /// </summary>
        private void SendSMSNotificationForPOApproval(string strCellNumber, string strMessage)
        {
            _dBContext.ProcedureName = "SendSMSNotificationForPOApproval";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("strCellNumber", strCellNumber);
            _dBContext.AddParameters("strMessage", strMessage);
            var Result = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();
        }

        /// <summary>
        /// Crystal Reports renderer. DocType 2 uses the requisition template and DocType 1 the
        /// purchase order template; any other type leaves the path empty. The method binds the
        /// order dataset with the signature image and sets the company and location parameters. It
        /// then exports a PDF named after PurchaseOrderDocID into the session's DeliveryAdvicePDF
        /// folder.
        /// </summary>
        private void PopulateReportData(PurchaseOrderDocEntity purchaseOrderDocEntity, DocumentEntity documentEntity)
        {
            string tTypeFile = string.Empty;
            if (purchaseOrderDocEntity.DocType == 2)
            {
                //Requisition
                tTypeFile = System.Web.HttpContext.Current.Server.MapPath("~/Reports/Ent_Requisition.rpt");


            }
            else if (purchaseOrderDocEntity.DocType == 1)
            {
                //Purchase Order

                tTypeFile = System.Web.HttpContext.Current.Server.MapPath("~/Reports/Ent_PurchOrder.rpt");

            }

            var rptPrint = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
            rptPrint.Load(tTypeFile, CrystalDecisions.Shared.OpenReportMethod.OpenReportByTempCopy);
            dsPurchases dsPrint = uFillData(NorreLio.Obberen.Common.Settings.mSysVariables.PL_LogoAPQuotes, purchaseOrderDocEntity.PurchaseOrderDocID, purchaseOrderDocEntity.VendorName, purchaseOrderDocEntity.DocType);
            // An order with no header row stops with NoDataFoundException before any file is
            // written.
            if (dsPrint.Tables[0].Rows.Count == 0)
            {
                throw new Palladium.Common.Helpers.NoDataFoundException("The report requested was blank and therefore cancelled.");
            }

            byte[] signbyte;
            // The captured signature bytes are converted through CrystalReportImageSettings, which
            // returns a one-byte array on failure.
            signbyte = CrystalReportImageSettings(documentEntity.File);

            // Each company row gets its logo bytes rewritten and the signature placed in podSign.
            // Errors here are swallowed, so the report still renders without them.
            try
            {
                foreach (var row in dsPrint.tblCompany)
                {
                    var tmpImg = new MemoryStream((byte[])row["imgLogo"]);
                    tmpImg.Position = 0;
                    tmpImg.Flush();
                    row["imgLogo"] = tmpImg.ToArray();


                    var Sgn = new MemoryStream(signbyte);
                    Sgn.Position = 0;
                    Sgn.Flush();
                    row["podSign"] = Sgn.ToArray();


                }
            }
            catch (Exception ex)
            {

            }

            // The data source is bound before the parameters are set. Missing company data then
            // throws NoDataFoundException.
            rptPrint.SetDataSource(dsPrint);

            //Print Company Details

            var coData = _contractBillingService.GetCompanyData();
            if (coData == null)
            {
                throw new Palladium.Common.Helpers.NoDataFoundException(Palladium.Common.Shared.ExceptionMessage.CompanyInfoMissing);
            }

            // Company Name
            try
            {
                var tcoName = new CrystalDecisions.Shared.ParameterValues();
                tcoName.AddValue(coData.Name);
                rptPrint.ParameterFields["CoName"].CurrentValues = tcoName;
            }
            catch (Exception)
            {
            }


            // Company Address 1
            var tcoAdd1 = new CrystalDecisions.Shared.ParameterValues();
            tcoAdd1.AddValue(coData.Street1);
            rptPrint.ParameterFields["CoAddress1"].CurrentValues = tcoAdd1;

            // Company Address 2
            var tcoAdd2 = new CrystalDecisions.Shared.ParameterValues();
            tcoAdd2.AddValue(coData.Street2);
            rptPrint.ParameterFields["CoAddress2"].CurrentValues = tcoAdd2;

            // Company City
            var tcoCity = new CrystalDecisions.Shared.ParameterValues();
            tcoCity.AddValue(coData.City);
            rptPrint.ParameterFields["CoCity"].CurrentValues = tcoCity;

            // Company Province
            var tcoProv = new CrystalDecisions.Shared.ParameterValues();
            tcoProv.AddValue(coData.Province);
            rptPrint.ParameterFields["CoProvince"].CurrentValues = tcoProv;

            // Company Postal
            var tcoPostal = new CrystalDecisions.Shared.ParameterValues();
            tcoPostal.AddValue(coData.Postal);
            rptPrint.ParameterFields["CoPostal"].CurrentValues = tcoPostal;

            // Company Phone 1
            var tcoPhone1 = new CrystalDecisions.Shared.ParameterValues();
            tcoPhone1.AddValue(coData.Phone1);
            rptPrint.ParameterFields["CoPhone1"].CurrentValues = tcoPhone1;

            // Company Phone 2
            var tcoPhone2 = new CrystalDecisions.Shared.ParameterValues();
            tcoPhone2.AddValue(coData.Phone2);
            rptPrint.ParameterFields["CoPhone2"].CurrentValues = tcoPhone2;

            // Company Fax
            var tcoFax = new CrystalDecisions.Shared.ParameterValues();
            tcoFax.AddValue(coData.Fax);
            rptPrint.ParameterFields["CoFax"].CurrentValues = tcoFax;

            // Company Email
            var tcoEmail = new CrystalDecisions.Shared.ParameterValues();
            tcoEmail.AddValue(coData.Email);
            rptPrint.ParameterFields["CoEmail"].CurrentValues = tcoEmail;

            // Company CK
            var tcoCK = new CrystalDecisions.Shared.ParameterValues();
            tcoCK.AddValue(coData.CK);
            rptPrint.ParameterFields["CoCK"].CurrentValues = tcoCK;

            // Company VAT
            var tcoVAT = new CrystalDecisions.Shared.ParameterValues();
            tcoVAT.AddValue(coData.VAT);
            rptPrint.ParameterFields["CoVAT"].CurrentValues = tcoVAT;


            //Location
            var mlocation = new CrystalDecisions.Shared.ParameterValues();
            // Coordinates are rounded to three places, so a latitude of -26.20411 becomes -26.204.
            string Locationmap = "Location: " + Math.Round(documentEntity.Latitude, 3) + "," + Math.Round(documentEntity.Longitude, 3);
            mlocation.AddValue(Locationmap);
            rptPrint.ParameterFields["podLocation"].CurrentValues = mlocation;

            //Link
            var mmepCoord = new CrystalDecisions.Shared.ParameterValues();
            // The map link parameter uses the same rounded coordinates with a fixed zoom of 18.
            string Link = "http://maps.google.co.za/maps?z=18&q=" + Math.Round(documentEntity.Latitude, 3) + "," + Math.Round(documentEntity.Longitude, 3);
            mmepCoord.AddValue(Link);
            rptPrint.ParameterFields["podLink"].CurrentValues = mmepCoord;

            string strDir1 = "/DeliveryAdvicePDF/" + System.Web.HttpContext.Current.Session["dbName"];
            var userControlPath = "~" + strDir1;
            var path = System.Web.HttpContext.Current.Server.MapPath(userControlPath);
            if (!System.IO.Directory.Exists(path))
            {
                System.IO.Directory.CreateDirectory(path);
            }
            // Uses the same PurchaseOrderDocID-based file name that the ActiveReports renderer
            // writes.
            var arrBytPDF = System.IO.Path.Combine(path, "Purchase_" + purchaseOrderDocEntity.PurchaseOrderDocID + ".pdf");

            rptPrint.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, arrBytPDF);


        }

        /// <summary>
        /// Loads the report data for one document and copies it into a typed dsPurchases.
        /// Transaction type 2 maps to Requisition, 1 to PurchaseOrder, and anything else to an
        /// empty string. IsVendStockCodes is always sent as false.
        /// </summary>
        private dsPurchases uFillData(bool isDisplayLogo, string DocNumber, string VendName, byte _transactionType)
        {
            try
            {
                var dsPurchase = new dsPurchases();
                bool vendStockCodes = false;

                string strTemptransactionType = "";
                if (_transactionType == 2) // For Requisition
                {
                    strTemptransactionType = "Requisition";
                }
                else if (_transactionType == 1) // For Purchase Order
                {
                    strTemptransactionType = "PurchaseOrder";
                }


              // The document number is wrapped in single quotes, with embedded quotes doubled,
              // before it goes to the location filter builder; AB'1 becomes 'AB''1'. A null number
              // becomes an empty quoted string.
              var  tLocationParam = _objCommonService.GetLocationCriteria("tblOrderDocPDT", "strOrdPDocID", "'" + (DocNumber ?? string.Empty).Replace("'", "''") + "'", "strLocation");
                var reportData = FillDataPurchases(DocNumber, vendStockCodes, strTemptransactionType, VendName, isDisplayLogo, tLocationParam);

                // The result tables are positional: 0 header, 1 lines, 2 vendors, 3 company, 4
                // inventory, 5 dimensions. Each is merged only when it has rows, leaving the typed
                // table empty otherwise. Fewer than six result tables would throw on the index.
                if (reportData.Tables[2].Rows.Count > 0)
                {
                    dsPurchase.Tables["tblVendors"].Merge(reportData.Tables[2]);
                }

                if (reportData.Tables[0].Rows.Count > 0)
                {
                    dsPurchase.Tables["tblOrderDocP"].Merge(reportData.Tables[0]);
                }

                if (reportData.Tables[1].Rows.Count > 0)
                {
                    dsPurchase.Tables["tblOrderDocPDT"].Merge(reportData.Tables[1]);
                }

                if (reportData.Tables[3].Rows.Count > 0)
                {
                    dsPurchase.Tables["tblCompany"].Merge(reportData.Tables[3]);
                }

                if (reportData.Tables[4].Rows.Count > 0)
                {
                    dsPurchase.Tables["tblInv"].Merge(reportData.Tables[4]);
                }

                if (reportData.Tables[5].Rows.Count > 0)
                {
                    dsPurchase.Tables["tblOrderDocPDimensions"].Merge(reportData.Tables[5]);
                }



                return dsPurchase;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs FillPurchasesData and returns every result set as one DataSet, which uFillData maps
        /// by position.
        /// </summary>
        public DataSet FillDataPurchases(string docNumber, bool isVendStockCodes, string tempTransType, string vendName, bool isDisplayLogo, string location)
        {
            try
            {

                _dBContext.ProcedureName = "FillPurchasesData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("IsVendStockCodes", isVendStockCodes);
                _dBContext.AddParameters("TransactionType", tempTransType);
                _dBContext.AddParameters("Vendor", vendName);
                _dBContext.AddParameters("BitDisplayLogo", isDisplayLogo);
                _dBContext.AddParameters("LocationCriteria", location);


                return _dBContext.ExecWithStoreProcedureDataset(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Encodes a Bitmap as JPEG bytes. A null image gives null, and an image that is not a
        /// Bitmap throws InvalidCastException.
        /// </summary>
        public static byte[] ConvertImageToByte(Image Value)
        {
            if (Value != null)
            {
                System.IO.MemoryStream tempStream = new System.IO.MemoryStream();
                ((System.Drawing.Bitmap)Value).Save(tempStream, System.Drawing.Imaging.ImageFormat.Jpeg);
                var databyte = tempStream.ToArray();
                tempStream.Dispose();
                return databyte;
            }
            return null;
        }

        /// <summary>
        /// Saves the image as Img1.Wmf in the session's DeliveryAdvicePDF folder and returns the
        /// file's bytes. Any failure, including null or unreadable input, returns a one-byte array
        /// instead of throwing.
        /// </summary>
        private byte[] CrystalReportImageSettings(byte[] imageData)
        {
            try
            {

                string strDir1 = "~/DeliveryAdvicePDF/" + System.Web.HttpContext.Current.Session["dbName"];
                var path = System.Web.HttpContext.Current.Server.MapPath(strDir1);
                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }

                String File = path + "/" + "Img1.Wmf";

                Bitmap img = new Bitmap(new MemoryStream(imageData));
                img.Save(File, System.Drawing.Imaging.ImageFormat.Wmf);

                return System.IO.File.ReadAllBytes(File);
            }
            catch
            {
                return new byte[1];
            }
        }

        /// <summary>
        /// ActiveReports renderer used by SaveDocumentSignature. It loads the purchase order layout
        /// and points its first data source at the connection string from ManageConnectionString.
        /// It fills the report parameters from the order, the company data and the captured
        /// document, then exports the PDF into the session's DeliveryAdvicePDF folder. The typed
        /// dataset is loaded only to reject a blank document with NoDataFoundException.
        /// </summary>
        private void PopulateActiveReportData(PurchaseOrderDocEntity purchaseOrderDocEntity, DocumentEntity documentEntity)
        {
            string _Text = "";
            string DirName = string.Empty;
            string DirNameRDLX1 = string.Empty;
            string SubString = documentEntity.DocumentNumber;
            // DocumentNumber must have at least two characters, or Substring throws. A QU prefix
            // gives the title Requisition Form and any other prefix gives Purchase Order; both
            // load the same layout.
            string _doctype = Convert.ToString(SubString.Substring(0, 2));
            if (_doctype.ToUpper() == Convert.ToString("QU").ToUpper())
            {
               
                DirNameRDLX1 = HttpContext.Current.Server.MapPath("~/Reports/arEnt_PurchaseOrder.rdlx");
                _Text = "Requisition Form";
               
            }
            else
            {
               
                DirNameRDLX1 = HttpContext.Current.Server.MapPath("~/Reports/arEnt_PurchaseOrder.rdlx");
                _Text = "Purchase Order";
               
            }

            try
            {

                GrapeCity.ActiveReports.Document.PageDocument pageDocument =
                    new GrapeCity.ActiveReports.Document.PageDocument(new GrapeCity.ActiveReports.PageReport(new System.IO.FileInfo(DirNameRDLX1)));
                var Strcon = new ManageConnectionString();
                pageDocument.PageReport.Report.DataSources[0].ConnectionProperties.ConnectString = Strcon.GetConnection("");
                dsPurchases dsPrint = uFillData(NorreLio.Obberen.Common.Settings.mSysVariables.PL_LogoAPQuotes, purchaseOrderDocEntity.PurchaseOrderDocID, purchaseOrderDocEntity.VendorName, purchaseOrderDocEntity.DocType);
                if (dsPrint.Tables[0].Rows.Count == 0)
                {
                    throw new Palladium.Common.Helpers.NoDataFoundException("The report requested was blank and therefore cancelled.");
                }

                GetTrackLocationByDocNumber(SubString);

                // Company Info
                var coData = _contractBillingService.GetCompanyData();
                if (coData == null)
                {
                    throw new Palladium.Common.Helpers.NoDataFoundException(Palladium.Common.Shared.ExceptionMessage.CompanyInfoMissing);
                }


                // Title
                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue parTitle = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                parTitle.Value = _Text;
                pageDocument.Parameters["Title"].Values.Add(parTitle);

                // Document Number

                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue parDocNumber = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                parDocNumber.Value = purchaseOrderDocEntity.PurchaseOrderDocID;
                pageDocument.Parameters["DocNumber"].Values.Add(parDocNumber);



                // Company Name

                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue parcoName = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();

                parcoName.Value = coData.Name;
                pageDocument.Parameters["CoName"].Values.Add(parcoName);


                // Company Address 1
                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue parcoAdd1 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                parcoAdd1.Value = coData.Street1;
                pageDocument.Parameters["CoAddress1"].Values.Add(parcoAdd1);

                // Company Address 2
                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue parcoAdd2 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                parcoAdd2.Value = coData.Street2;
                pageDocument.Parameters["CoAddress2"].Values.Add(parcoAdd2);

                // Company City

                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue parcoCity = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                parcoCity.Value = coData.City;
                pageDocument.Parameters["CoCity"].Values.Add(parcoCity);

                // Company Province
                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue parcoProv = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                parcoProv.Value = coData.Province;
                pageDocument.Parameters["CoProvince"].Values.Add(parcoProv);

                // Company Postal
                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue parcoPostal = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                parcoPostal.Value = coData.Postal;
                pageDocument.Parameters["CoPostal"].Values.Add(parcoPostal);


                // Company Phone 1
                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue parcoPhone1 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                parcoPhone1.Value = coData.Phone1;
                pageDocument.Parameters["CoPhone1"].Values.Add(parcoPhone1);
                

                // Company Phone 2
                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue parcoPhone2 = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                parcoPhone2.Value = coData.Phone2;
                pageDocument.Parameters["CoPhone2"].Values.Add(parcoPhone2);

                // Company Fax
                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue parcoFax = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                parcoFax.Value = coData.Fax;
                pageDocument.Parameters["CoFax"].Values.Add(parcoFax);


                // Company Email
                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue parcoEmail = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                parcoEmail.Value = coData.Email;
                pageDocument.Parameters["CoEmail"].Values.Add(parcoEmail);

                // Company CK
                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue parcoCK = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                parcoCK.Value = coData.CK;
                pageDocument.Parameters["CoCK"].Values.Add(parcoCK);

                // Company VAT
                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue parcoVAT = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                parcoVAT.Value = coData.VAT;
                pageDocument.Parameters["CoVAT"].Values.Add(parcoVAT);


                // Print Footer
                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue parcoReportFooter = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                parcoReportFooter.Value = Palladium.Common.Shared.SystemVariables.PL_ReportFooter;
                pageDocument.Parameters["ReportFooter"].Values.Add(parcoReportFooter);

                //Logo
                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue parLogo = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();

                // A null logo is sent as an empty string, otherwise as Base64 text.
                if (coData.Logo == null)
                {
                    parLogo.Value = string.Empty;
                }
                else
                {
                    parLogo.Value = Convert.ToBase64String(coData.Logo);
                }
                pageDocument.Parameters["logoPath"].Values.Add(parLogo);


                // Print company logo
                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue parLogoDisplay = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                // The logo display flag comes from the quotes key for an RQ prefix and from the
                // orders key for any other prefix.
                parLogoDisplay.Value = _doctype.ToUpper() == Convert.ToString("RQ").ToUpper() ? GetDisplayCompanyLogo("PL_LogoAPQuotes") : GetDisplayCompanyLogo("PL_LogoAPOrders");
                pageDocument.Parameters["IsLogoDisplayed"].Values.Add(parLogoDisplay);

                //VAT
                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue parVendVAT = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                parVendVAT.Value = purchaseOrderDocEntity.VendorVAT;
                pageDocument.Parameters["VendVAT"].Values.Add(parVendVAT);

                // Print Note
                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue parNote = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                parNote.Value = purchaseOrderDocEntity.Notes;
                pageDocument.Parameters["strNote"].Values.Add(parNote);



                // Print SubTotal Formatted
                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue parSubFormated = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                parSubFormated.Value = purchaseOrderDocEntity.SubTotalFormatted;
                pageDocument.Parameters["strSubFormated"].Values.Add(parSubFormated);

                //Print Disc Formatted 
                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue parDiscFormatted = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                parDiscFormatted.Value = purchaseOrderDocEntity.DiscountFormatted;
                pageDocument.Parameters["strDiscFormatted"].Values.Add(parDiscFormatted);


                //Print VAT Formatted
                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue parVATFormatted = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                parVATFormatted.Value = purchaseOrderDocEntity.VATFormatted;
                pageDocument.Parameters["strVATFormatted"].Values.Add(parVATFormatted);

                //Print Total Formatted
                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue parTotFormatted = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                parTotFormatted.Value = purchaseOrderDocEntity.TotalFormatted;
                pageDocument.Parameters["strTotFormatted"].Values.Add(parTotFormatted);

                //Print Issued To 
                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue parIssuedTo = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                parIssuedTo.Value = purchaseOrderDocEntity.BoughtFrom;
                pageDocument.Parameters["IssuedTo"].Values.Add(parIssuedTo);


                // Print Ship To Text
                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue parShipTo = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                parShipTo.Value = purchaseOrderDocEntity.ShipTo;
                pageDocument.Parameters["ShipTo"].Values.Add(parShipTo);

                //Print Date
                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue parDate = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                parDate.Value = purchaseOrderDocEntity.JournalDate;
                pageDocument.Parameters["Date"].Values.Add(parDate);


                // Print Reference on PO/REQ

                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue parRef = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                parRef.Value = purchaseOrderDocEntity.Reference;
                pageDocument.Parameters["strRef"].Values.Add(parRef);


                // Print Required Date
                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue parRequired = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                parRequired.Value = purchaseOrderDocEntity.RequiredDate;
                pageDocument.Parameters["Required"].Values.Add(parRequired);



                // Print Account
                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue parAccount = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                parAccount.Value = purchaseOrderDocEntity.VendorName;
                pageDocument.Parameters["Account"].Values.Add(parAccount);


                // Print Term
                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue parTerm = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                parTerm.Value = purchaseOrderDocEntity.Term;
                pageDocument.Parameters["strTerm"].Values.Add(parTerm);

                //Print vendStockCodes
                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue parVendStockCodes = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                // Vendor stock codes are always off for this report.
                parVendStockCodes.Value = false;
                pageDocument.Parameters["IsVendStockCodes"].Values.Add(parVendStockCodes);

                //ImageSign
                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue parImageSign = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                // The captured signature is sent as Base64, or as an empty string when there is no
                // file.
                if (documentEntity.File == null)
                {
                    parImageSign.Value = string.Empty;
                }
                else
                {
                    parImageSign.Value = Convert.ToBase64String(documentEntity.File);
                }
                
                pageDocument.Parameters["podSign"].Values.Add(parImageSign);


                //Location
                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue parLocation = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                // The location text and link use coordinates rounded to three places, so 28.04736
                // becomes 28.047.
                string Locationmap = "Location: " + Math.Round(documentEntity.Latitude, 3) + "," + Math.Round(documentEntity.Longitude, 3);
                parLocation.Value = Locationmap;
                pageDocument.Parameters["podLocation"].Values.Add(parLocation);

                //Link
                GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue parLink = new GrapeCity.ActiveReports.Expressions.ExpressionObjectModel.ParameterValue();
                string Link = "http://maps.google.co.za/maps?z=18&q=" + Math.Round(documentEntity.Latitude, 3) + "," + Math.Round(documentEntity.Longitude, 3);
                parLink.Value = Link;
                pageDocument.Parameters["podLink"].Values.Add(parLink);


                DirName = "/DeliveryAdvicePDF/" + System.Web.HttpContext.Current.Session["dbName"];
                DirName = "~" + DirName;
                var path = System.Web.HttpContext.Current.Server.MapPath(DirName);

                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }
                // This file name must stay in step with the name SaveDocumentSignature reads back
                // after rendering.
                var arrBytPDF = System.IO.Path.Combine(path, "Purchase_" + purchaseOrderDocEntity.PurchaseOrderDocID + ".pdf");
                DirName = DirName + "/Purchase_" + purchaseOrderDocEntity.PurchaseOrderDocID + ".pdf";

                //Save PDF
                GrapeCity.ActiveReports.Export.Pdf.Section.PdfExport pdf = new ARE.PdfExport();
                pdf.Export(pageDocument, arrBytPDF);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the display flag stored for the given key, or false when no row has that key.
        /// </summary>
        public bool GetDisplayCompanyLogo(string keyValue)
        {
            try
            {
                return _dBContext.Repository<Model.tblCompanyDisplayLogo>().Table().Where(n => n.strKey == keyValue).Select(d => d.blnDisplayLogo)
                    .FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the first tracked location row for the document, or null when there is none.
        /// </summary>
        public UsersLocationEntity GetTrackLocationByDocNumber(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetTrackLocationByDocNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                return _dBContext.ExecWithStoreProcedure<UsersLocationEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


    }
}
