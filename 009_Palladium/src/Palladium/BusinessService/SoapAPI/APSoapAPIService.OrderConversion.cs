/*
 * Loads a purchase order by document number and turns it into a goods-receiving entity: one header
 * plus a collection of receivable lines. LoadDocumentForConversion reads header and detail rows
 * from the receiving service and maps them across, choosing local or foreign-currency amounts. It
 * then makes several passes over the lines in a fixed order: bins, dimensions, serial numbers, and
 * finally inventory settings with tax recalculation. The tax code object and vendor exemption list
 * built while reading the header are shared by every line's tax calculation.
 * GetAllBinItemsReceiving supplies the bin pass: it searches receiving bins for one part and
 * location, and raises a descriptive error when bins are required but none match.
 */
using MimeKit;
using Palladium.Common;
using Palladium.Common.Helpers;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using NorreLio.Obberen.Common.Tax;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Web;
using static Palladium.Common.Shared.SystemVariables;

namespace Palladium.BusinessService.SoapAPI
{
    public partial class APSoapAPIService : BaseService
    {
        /// <summary>
        /// Builds the whole receiving entity for docNumber and returns it with PurchasesEntities
        /// filled. Any exception raised along the way propagates to the caller, including the
        /// inventory and bin-setup errors thrown further down.
        /// </summary>
        private WHReceivingHelperEntity LoadDocumentForConversion(string docNumber)
        {
            // Both objects are assigned while the header rows are read, then handed by ref to
            // every clTaxLine built for the lines. The header loop therefore has to run before any
            // line tax work.
            clTaxCodes objtaxCode = null;
            clTaxExemptions objTaxEmptions = null;

            WHReceivingHelperEntity objPurchasesEntity = new WHReceivingHelperEntity();

            // Once a deserialization fails with the CastInt32ToStringError message, this flag
            // stays true. Every later line then skips deserializing and keeps its freshly built
            // default tax line.
            bool isDeserializeErrorOcc = false;
            // Taken from the header and reused for each line to choose between the local columns
            // and the foreign-currency columns (the F-suffixed ones) for totals, prices, tax and
            // discounts.
            bool isForeign = false;
            // Seeds PONumber with the requested number so the two queries below can use it. The
            // header mapping then overwrites it with OrdPDocID.
            objPurchasesEntity.PONumber = docNumber;

            try
            {
                ObservableCollection<WHReceivingEntity> PurchasesEntities = new ObservableCollection<WHReceivingEntity>();
                WHReceivingEntity objWHReceivingEntity;

                // Header rows and detail rows are both fetched up front by the same document
                // number, before any mapping starts.
                var objOrderDocPEntities = new ObservableCollection<OrderDocPEntity>(_wHReceivingService.GetOrderDocPForLoadDocReceiving(objPurchasesEntity.PONumber));
                var objPODTEntities = new ObservableCollection<OrderDocPDTEntity>(_wHReceivingService.GetOrderDocPDTForLoadDocReceiving(objPurchasesEntity.PONumber));


                // Every non-null header row overwrites the same header fields and rebuilds the tax
                // objects, so if the query returns several rows the last one wins.
                foreach (OrderDocPEntity objOrderDocPEntity in objOrderDocPEntities)
                {
                    if (objOrderDocPEntity != null)
                    {
                        isForeign = objOrderDocPEntity.IsForeign;
                        objPurchasesEntity.IsForeign = objOrderDocPEntity.IsForeign;
                        objPurchasesEntity.DocumentNumber = objOrderDocPEntity.OrdPDocID;
                        objPurchasesEntity.PONumber = objOrderDocPEntity.OrdPDocID;
                        objPurchasesEntity.ConvertingDocNumber = objOrderDocPEntity.OrdPDocID;
                        objPurchasesEntity.Required = objOrderDocPEntity.Required;
                        objPurchasesEntity.VendName = objOrderDocPEntity.VendName;
                        objPurchasesEntity.ShipTo = objOrderDocPEntity.ShipTo;
                        // Local documents take SubTotal/VAT/Total, while foreign ones take
                        // SubTotalF/VATF/TotalF. For example, a foreign order whose Total is 1150
                        // and TotalF is 100 ends up with Total = 100.
                        if (isForeign == false)
                        {

                            objPurchasesEntity.SubTotal = objOrderDocPEntity.SubTotal;
                            objPurchasesEntity.VAT = objOrderDocPEntity.VAT;
                            objPurchasesEntity.Total = objOrderDocPEntity.Total;
                        }
                        else
                        {
                            objPurchasesEntity.SubTotal = objOrderDocPEntity.SubTotalF;
                            objPurchasesEntity.VAT = objOrderDocPEntity.VATF;
                            objPurchasesEntity.Total = objOrderDocPEntity.TotalF;

                        }

                        objPurchasesEntity.Notes = objOrderDocPEntity.Notes;
                        objPurchasesEntity.BoughtFrom = objOrderDocPEntity.BoughtFrom;
                        objPurchasesEntity.ExchangeValue = objOrderDocPEntity.Exchange;
                        objPurchasesEntity.Term = objOrderDocPEntity.Term;
                        // A null department maps to 0. Any other value goes through
                        // Convert.ToInt32.
                        if (objOrderDocPEntity.Dept != null)
                        {
                            objPurchasesEntity.department = System.Convert.ToInt32(objOrderDocPEntity.Dept);
                        }
                        else
                        {
                            objPurchasesEntity.department = 0;
                        }
                        objPurchasesEntity.Field1 = objOrderDocPEntity.Field1;
                        objPurchasesEntity.Field2 = objOrderDocPEntity.Field2;
                        objPurchasesEntity.Field3 = objOrderDocPEntity.Field3;
                        objPurchasesEntity.Field4 = objOrderDocPEntity.Field4;
                        objPurchasesEntity.Field5 = objOrderDocPEntity.Field5;
                        objPurchasesEntity.Field6 = objOrderDocPEntity.Field6;
                        objPurchasesEntity.Field7 = objOrderDocPEntity.Field7;
                        objPurchasesEntity.Field8 = objOrderDocPEntity.Field8;
                        objPurchasesEntity.Field9 = objOrderDocPEntity.Field9;
                        objPurchasesEntity.Field10 = objOrderDocPEntity.Field10;
                        objPurchasesEntity.Field11 = objOrderDocPEntity.Field11;
                        objPurchasesEntity.Field12 = objOrderDocPEntity.Field12;
                        objPurchasesEntity.DiscountPercentage = objOrderDocPEntity.DiscPerc;
                        objPurchasesEntity.DiscountAmount = isForeign ? objOrderDocPEntity.DiscAmtF : objOrderDocPEntity.DiscAmt;
                        // A null OrdFQDocID is stored as an empty string, and the status code is
                        // normalised the same way below.
                        objPurchasesEntity.OrdFQDocID = objOrderDocPEntity.OrdFQDocID != null ? objOrderDocPEntity.OrdFQDocID : string.Empty;
                        objPurchasesEntity.IsPOCopy = objOrderDocPEntity.SOCopy;
                        objPurchasesEntity.IsPOCopyMulti = objOrderDocPEntity.SOCopyMulti;
                        objPurchasesEntity.StatusTypeCode = !string.IsNullOrEmpty(objOrderDocPEntity.StatusTypeCode) ? objOrderDocPEntity.StatusTypeCode : string.Empty;
                        objPurchasesEntity.IsBookmark = objOrderDocPEntity.Bookmark;
                        objPurchasesEntity.IsFQConvert = objOrderDocPEntity.FQConvert;
                        objPurchasesEntity.AdditionalInfo = objOrderDocPEntity.AddInfo;
                        objPurchasesEntity.Reference = objOrderDocPEntity.Reference;
                        // Weight totals are copied only when the processing-document option is on.
                        // Otherwise they keep the values of a new entity.
                        if (companyOptions.ActivateProcessingDocument)
                        {
                            objPurchasesEntity.TotalWeight = objOrderDocPEntity.NetItemWeight;
                            objPurchasesEntity.TotalVolWeight = objOrderDocPEntity.NetVolumetricWeight;
                        }


                        // A dedicated connection is opened for clTaxCodes to load purchase tax
                        // codes. It is closed afterwards if the constructor left it in any state
                        // other than Closed.
                        SqlConnection SqlCon1 = new SqlConnection(new ManageConnectionString().GetConnection(""));
                        objtaxCode = new clTaxCodes(modTxFunctions.PL_TaxType.PL_PURTaxCode, ref SqlCon1);
                        if (SqlCon1.State != System.Data.ConnectionState.Closed)
                            SqlCon1.Close();
                        // The vendor's tax names become the shared exemption list applied to every
                        // line's tax calculation.
                        objTaxEmptions = new clTaxExemptions();
                        foreach (var tax in new List<string>(_objCommonService.GetVendorTaxName(objPurchasesEntity.VendName)))
                        {
                            objTaxEmptions.Add(tax.ToString());
                        }

                    }
                }
                // Each detail row becomes one receiving line, except rows flagged DiscountTax,
                // which are skipped.
                if (objPODTEntities != null && objPODTEntities.Count > 0)
                {
                    for (int i = 0; i < objPODTEntities.Count; i++)
                    {
                        if (objPODTEntities[i].DiscountTax == false)
                        {
                            // The new line is appended and then read back by position i from the
                            // collection before its fields are set.
                            objWHReceivingEntity = new WHReceivingEntity();
                            PurchasesEntities.Add(objWHReceivingEntity);
                            objWHReceivingEntity = PurchasesEntities[i];
                            objWHReceivingEntity.LineNumber = objPODTEntities[i].LineNo;
                            objWHReceivingEntity.RowId = objPODTEntities[i].LineNo;
                            objWHReceivingEntity.PartNumber = objPODTEntities[i].PartNumber;
                            objWHReceivingEntity.Location = objPODTEntities[i].Location;
                            objWHReceivingEntity.Description = objPODTEntities[i].PartDesc;
                            // With blind receiving on, the received quantity starts at 0 so the
                            // receiver enters what actually arrived. Otherwise it is prefilled
                            // with the outstanding buy quantity: 10 ordered with 4 already
                            // received gives BuyQtyRemain 6, so ReceivedQty is 6.
                            if (!companyOptions.GRVBlindReceive)
                            {
                                objWHReceivingEntity.ReceivedQty = objPODTEntities[i].BuyQtyRemain;
                                objWHReceivingEntity.OrgRecdQty = objPODTEntities[i].BuyQtyRemain;
                            }
                            else
                            {
                                objWHReceivingEntity.ReceivedQty = 0;
                                objWHReceivingEntity.OrgRecdQty = 0;
                            }
                            objWHReceivingEntity.Unit = objPODTEntities[i].BuyUnit;
                            // Stock-unit quantities are kept apart from the buy-unit ones.
                            // RecdStockQty and RemainPOStockQty both start at the outstanding
                            // stock quantity, and OrgPOQty holds the full ordered stock quantity.
                            objWHReceivingEntity.RecdStockQty = objPODTEntities[i].StockQtyRemain;
                            objWHReceivingEntity.OrgPOQty = objPODTEntities[i].StockQty;
                            objWHReceivingEntity.RemainPOStockQty = objPODTEntities[i].StockQtyRemain;
                            objWHReceivingEntity.Unit1 = objPODTEntities[i].StockUnit;
                            objWHReceivingEntity.ItemType = (int)objPODTEntities[i].Type;
                            if (isForeign == false)
                            {
                                objWHReceivingEntity.Price = objPODTEntities[i].EaIncTax;
                            }
                            else
                            {
                                objWHReceivingEntity.Price = objPODTEntities[i].EaIncTaxF;
                            }
                            if (objPODTEntities[i].TaxCode != null)
                            {
                                objWHReceivingEntity.TaxCode = objPODTEntities[i].TaxCode;
                            }
                            else
                            {
                                objWHReceivingEntity.TaxCode = "";
                            }
                            if (isForeign == false)
                            {
                                objWHReceivingEntity.Tax = objPODTEntities[i].LineTaxAmt;
                                objWHReceivingEntity.Amount = objPODTEntities[i].TotIncTax;
                            }
                            else
                            {
                                objWHReceivingEntity.Tax = objPODTEntities[i].LineTaxAmtF;
                                objWHReceivingEntity.Amount = objPODTEntities[i].TotIncTaxF;
                            }
                            // The default tax line combines the shared tax code, the vendor
                            // exemptions and an empty line-level exemption list. It is replaced by
                            // the stored TaxObj when that deserializes successfully.
                            clTaxExemptions objTaxExemption = new clTaxExemptions();
                            clTaxLine objAPILine = new clTaxLine(ref objtaxCode, ref objTaxEmptions, ref objTaxExemption);
                            if (!isDeserializeErrorOcc && (objPODTEntities[i].TaxObj != null))
                            {
                                // A SerializationException is ignored and the default line is
                                // kept. Any other exception is also swallowed, and it sets the
                                // flag only when its message matches CastInt32ToStringError.
                                try
                                {
                                    objAPILine = modTxFunctions.TaxObjectDeserialize(objPODTEntities[i].TaxObj);
                                }
                                catch (System.Runtime.Serialization.SerializationException) { }
                                catch (Exception ex)
                                {
                                    if (ex.Message.Equals(ExceptionMessage.CastInt32ToStringError))
                                        isDeserializeErrorOcc = true;
                                }
                            }

                            objWHReceivingEntity.TaxObj = objAPILine;
                            objWHReceivingEntity.InvField1 = objPODTEntities[i].InvField1;
                            objWHReceivingEntity.InvField2 = objPODTEntities[i].InvField2;
                            objWHReceivingEntity.InvField3 = objPODTEntities[i].InvField3;
                            objWHReceivingEntity.InvField4 = objPODTEntities[i].InvField4;
                            objWHReceivingEntity.InvField5 = objPODTEntities[i].InvField5;
                            objWHReceivingEntity.InvField6 = objPODTEntities[i].InvField6;
                            objWHReceivingEntity.LineField1 = objPODTEntities[i].LineField1;
                            objWHReceivingEntity.LineField2 = objPODTEntities[i].LineField2;
                            objWHReceivingEntity.LineField3 = objPODTEntities[i].LineField3;
                            objWHReceivingEntity.LineField4 = objPODTEntities[i].LineField4;
                            objWHReceivingEntity.LineField5 = objPODTEntities[i].LineField5;
                            objWHReceivingEntity.LineField6 = objPODTEntities[i].LineField6;
                            objWHReceivingEntity.LineField7 = objPODTEntities[i].LineField7;
                            objWHReceivingEntity.LineField8 = objPODTEntities[i].LineField8;
                            objWHReceivingEntity.LineField9 = objPODTEntities[i].LineField9;
                            objWHReceivingEntity.LineField10 = objPODTEntities[i].LineField10;
                            objWHReceivingEntity.LineField11 = objPODTEntities[i].LineField11;
                            objWHReceivingEntity.LineField12 = objPODTEntities[i].LineField12;
                            objWHReceivingEntity.DiscPer = objPODTEntities[i].LineDiscPerc;
                            objWHReceivingEntity.OrigDiscountPercent = objPODTEntities[i].LineDiscPerc;
                            objWHReceivingEntity.Discount = !isForeign ? objPODTEntities[i].LineDiscAmt : objPODTEntities[i].LineDiscAmtF;
                            objWHReceivingEntity.IsDiscTAX = objPODTEntities[i].DiscountTax;

                            // Lines copied from a sales order carry that order's ID in CopiedDoc1.
                            // Other lines carry an empty string.
                            if (objPODTEntities[i].OrdSODocID != null)
                            {
                                objWHReceivingEntity.CopiedDoc1 = objPODTEntities[i].OrdSODocID;
                            }
                            else
                            {
                                objWHReceivingEntity.CopiedDoc1 = "";
                            }
                            objWHReceivingEntity.PODocNum = objPurchasesEntity.PONumber;
                            // When a customer name is present, CopiedDoc becomes "customer/sales
                            // order". For example, CUST1 and SO100 give "CUST1/SO100", with
                            // BookmarkType 2. Without a customer name, CopiedDoc is empty and
                            // BookmarkType is 0.
                            if (objPODTEntities[i].CustName == null)
                            {
                                objWHReceivingEntity.CopiedDoc = "";
                                objWHReceivingEntity.BookmarkType = 0;
                            }
                            else
                            {
                                objWHReceivingEntity.CopiedDoc = objPODTEntities[i].CustName + "/" + objPODTEntities[i].OrdSODocID;
                                objWHReceivingEntity.BookmarkType = 2;
                            }
                            objWHReceivingEntity.ProjectName = objPODTEntities[i].ProjNumber;
                            // A line is marked "Unassigned" and serial-tracked only when both
                            // InvSerialType and Method convert to true. In every other case
                            // InventorySerial is false.
                            if (System.Convert.ToBoolean(objPODTEntities[i].InvSerialType) && System.Convert.ToBoolean(objPODTEntities[i].Method))
                            {
                                objWHReceivingEntity.SerialOrLot = "Unassigned";
                                objWHReceivingEntity.InventorySerial = System.Convert.ToBoolean(objPODTEntities[i].InvSerialType);
                            }
                            else
                            {
                                objWHReceivingEntity.InventorySerial = false;
                            }
                            objWHReceivingEntity.DiscPer = objPODTEntities[i].LineDiscPerc;
                            objWHReceivingEntity.DiscAmt = !isForeign ? objPODTEntities[i].LineDiscAmt : objPODTEntities[i].LineDiscAmtF;
                            objWHReceivingEntity.ItemWeight = objPODTEntities[i].ItemWeight;
                            objWHReceivingEntity.VolumetricWeight = objPODTEntities[i].VolumetricWeight;
                            objWHReceivingEntity.UnitOfMeasureWeight = objPODTEntities[i].UnitOfMeasure;
                            objWHReceivingEntity.DimensionProfile = objPODTEntities[i].DimProCode;
                            objWHReceivingEntity.IsSerialDimension = System.Convert.ToBoolean(objPODTEntities[i].DimensionExist);
                            // Every line gets its own GUID here. The dimension pass below replaces
                            // it for lines that have dimension data.
                            objWHReceivingEntity.TransactionFieldGUID = Guid.NewGuid();
                            objWHReceivingEntity.ExtendedDesc = objPODTEntities[i].PartExtendedDesc;
                            // Bin fields start empty with BinId "0". Actual bin data is gathered
                            // in the bin pass that follows the line loop.
                            objWHReceivingEntity.BinId = "0";
                            objWHReceivingEntity.Bin = string.Empty;
                            objWHReceivingEntity.BinCode = string.Empty;
                            objWHReceivingEntity.OldQty = objPODTEntities[i].BuyGRVQtyRemain;
                            // The sales order line number is converted only when the line is
                            // linked to a sales order. Otherwise it is 0.
                            if (objPODTEntities[i].OrdSODocID != null)
                            {
                                objWHReceivingEntity.SODocItemLineNo = new int?(System.Convert.ToInt32(objPODTEntities[i].SODocItemLineNo));
                            }
                            else
                            {
                                objWHReceivingEntity.SODocItemLineNo = new int?(0);
                            }
                        }
                    }
                }

                // Bin pass: item type 5 lines are skipped. binItems accumulates the bins of all
                // lines processed so far and is passed whole, together with the line index, to
                // CheckQtyAvailableInBin.
                objPurchasesEntity.ListInvBinExtRowid = new List<InvExtBinEntity>();
                List<InvExtBinEntity> binItems = new List<InvExtBinEntity>();
                for (int itemIndex = 0; itemIndex < PurchasesEntities.Count; itemIndex++)
                {
                    int itemType = PurchasesEntities[itemIndex].ItemType;
                    if (itemType != 5)
                    {
                        // objPurchasesEntity.UserName is not assigned anywhere in this method, so
                        // the bin search gets whatever the new entity held. The bin filter depends
                        // on that value.
                        var allBinItems = GetAllBinItemsReceiving(PurchasesEntities[itemIndex].PartNumber, PurchasesEntities[itemIndex].Location, PurchasesEntities[itemIndex].RowId, objPurchasesEntity.UserName, objPurchasesEntity.DocumentNumber);
                        if (allBinItems != null && allBinItems.Count > 0)
                        {
                            binItems.AddRange(allBinItems);
                        }
                        CheckQtyAvailableInBin(itemIndex, PurchasesEntities, objPurchasesEntity, binItems);
                    }
                }
                // Dimension pass: for each line, dimension rows are queried by document number and
                // line number. When any are returned, a profile holding the first row whose
                // DocLineNo equals the line number is added to DimensionsList.
                objPurchasesEntity.DimensionsList = new List<LineDimensionProfileEntity>();
                for (int i = 0; i < PurchasesEntities.Count;)
                {
                    ObservableCollection<InvoiceDocDimensionsEntity> colDimEntity = new ObservableCollection<InvoiceDocDimensionsEntity>(_objPurchasesService.GetDimensionList(objPurchasesEntity.DocumentNumber, PurchasesEntities.ElementAt(i).LineNumber));
                    InvoiceDocDimensionsEntity objDimEntity = colDimEntity.FirstOrDefault(x => x.DocLineNo == PurchasesEntities[i].LineNumber);
                    if (colDimEntity != null && colDimEntity.Count > 0)
                    {
                        // A fresh GUID is issued and copied into DocGUID. That shared GUID is what
                        // ties the profile entry in DimensionsList back to its line.
                        PurchasesEntities[i].TransactionFieldGUID = Guid.NewGuid();
                        LineDimensionProfileEntity lineEntity = new LineDimensionProfileEntity();
                        lineEntity.DocGUID = PurchasesEntities[i].TransactionFieldGUID;
                        DimensionsEntity dimensions = new DimensionsEntity();
                        dimensions.LineNo = objDimEntity.DimLineNo;
                        dimensions.ColNo = objDimEntity.DimColNo;
                        dimensions.Value = objDimEntity.Value;
                        dimensions.ColHeading = objDimEntity.DimColHeading;
                        dimensions.Visible = objDimEntity.IsVisible;
                        dimensions.AllowEditing = objDimEntity.IsAllowEditing;
                        lineEntity.ProfileItems.Add(dimensions);
                        objPurchasesEntity.DimensionsList.Add(lineEntity);
                    }
                    i++;
                }


                // Serial pass: the serial query is keyed by PONumber and the line's position i in
                // the collection. Each returned row is mapped to a SerialNumberEntity with that
                // same index as its LineNumber.
                for (int i = 0; i < PurchasesEntities.Count; i++)
                {
                    ObservableCollection<OrderDocPDTSerialEntity> colSerialNumberEntity = new ObservableCollection<OrderDocPDTSerialEntity>(_wHReceivingService.GetOrderDocPDTSerialForGRV(objPurchasesEntity.PONumber, i));
                    List<SerialNumberEntity> lstSerialNumberEntity = new List<SerialNumberEntity>();
                    for (int j = 0; j < colSerialNumberEntity.Count; j++)
                    {
                        OrderDocPDTSerialEntity objSerialNumberEntity = colSerialNumberEntity[j];
                        if (objSerialNumberEntity.SerialLotType == 0)
                        {
                            string expiry = objSerialNumberEntity.Status.Substring(0, 3);
                            string serialRemarks = objSerialNumberEntity.Status.Substring(1);
                            int expiryDays = System.Convert.ToInt32(objSerialNumberEntity.Status.Substring(0, 1));
                        }
                        SerialNumberEntity objSerialNumber = new SerialNumberEntity();
                        objSerialNumber.LineNumber = i;
                        objSerialNumber.SerialNumber = colSerialNumberEntity[j].SerialNumber;
                        objSerialNumber.Location = PurchasesEntities[i].Location;
                        objSerialNumber.Quantity = colSerialNumberEntity[j].Qty;
                        objSerialNumber.Unit = colSerialNumberEntity[j].Unit;
                        objSerialNumber.IsExpiryDateExists = colSerialNumberEntity[j].IsExpiryDate;
                        // An expiry date is copied only when the row says one exists. Otherwise
                        // ExpiryDate keeps the new entity's value.
                        if (colSerialNumberEntity[j].IsExpiryDate)
                            objSerialNumber.ExpiryDate = colSerialNumberEntity[j].ExpiryDate == null ? null : colSerialNumberEntity[j].ExpiryDate;
                        objSerialNumber.SerialLotType = colSerialNumberEntity[j].SerialLotType;
                        objSerialNumber.InvSerialType = colSerialNumberEntity[j].InvSerialType;
                        lstSerialNumberEntity.Add(objSerialNumber);
                    }
                    // UserData is set only when at least one serial row was found. Lines without
                    // serials keep their previous UserData.
                    if (lstSerialNumberEntity.Count > 0)
                        PurchasesEntities[i].UserData = lstSerialNumberEntity;
                }

                // Inventory and tax pass: every line with a part number must exist in inventory. A
                // missing item throws InventoryNotFoundException, and that aborts the whole load.
                for (int i = 0; i < PurchasesEntities.Count; i++)
                {
                    if (!string.IsNullOrEmpty(PurchasesEntities[i].PartNumber))
                    {
                        InvEntity Entity = _objCommonService.GetHiddenColumns(PurchasesEntities[i].PartNumber);
                        if (Entity != null)
                        {
                            PurchasesEntities[i].BuyToStock = Entity.BuyToStock;
                            PurchasesEntities[i].LPPBuyUnit = Entity.LastPPUnit;
                            PurchasesEntities[i].Cost = Entity.CostOnPO;
                            PurchasesEntities[i].UseLPP = Entity.UseLPPOnPO;
                        }
                        else
                        {
                            throw new InventoryNotFoundException(string.Format(SystemVariables.ItemNotFound, PurchasesEntities[i].PartNumber));
                        }
                        // When tax is set up, the TaxObj assigned earlier is replaced by a new tax
                        // line. It is built from the shared tax code, the vendor exemptions and
                        // this item's own tax names, and is fed the line's tax code and amount.
                        if (!objtaxCode.TaxNotSetup)
                        {
                            clTaxExemptions objAPOrderDocTaxExemptions = new clTaxExemptions();
                            var tax = new List<string>(_objCommonService.GetTaxInvName(PurchasesEntities[i].PartNumber));
                            foreach (var taxName in tax)
                                objAPOrderDocTaxExemptions.Add(taxName);
                            clTaxLine objAPOrderDocLine = new clTaxLine(ref objtaxCode, ref objTaxEmptions, ref objAPOrderDocTaxExemptions);
                            objAPOrderDocLine.InputTaxCode = PurchasesEntities[i].TaxCode;
                            objAPOrderDocLine.InputLineAmount = PurchasesEntities[i].Amount;
                            PurchasesEntities[i].TaxObj = objAPOrderDocLine;

                            // A single-tax line with a stored non-zero tax has that amount entered
                            // as an override before the total is read back. Otherwise the total is
                            // computed from the inputs. In both cases Tax is updated only when the
                            // tax line is valid, so an invalid line keeps its stored tax.
                            if ((objAPOrderDocLine.Count == 1) && PurchasesEntities[i].Tax != 0)
                            {
                                objAPOrderDocLine[0].EnterTaxAmount = PurchasesEntities[i].Tax;
                                if (!objAPOrderDocLine.LineNotValid)
                                { PurchasesEntities[i].Tax = objAPOrderDocLine.ReturnTotalTax(); }
                            }
                            else
                            {
                                if (!objAPOrderDocLine.LineNotValid)
                                { PurchasesEntities[i].Tax = objAPOrderDocLine.ReturnTotalTax(); }
                            }
                        }
                        else
                        {
                            // Without a tax setup, the line's tax code is cleared.
                            PurchasesEntities[i].TaxCode = string.Empty;
                        }
                    }
                }
                // The finished lines are attached to the header only after every pass has run.
                objPurchasesEntity.PurchasesEntities = PurchasesEntities;
                return objPurchasesEntity;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns the receiving bins for one part at one location, each stamped with rowId and
        /// docId. When the bin option is on and nothing matches, it throws an
        /// InvalidUserOperationException whose message explains why.
        /// </summary>
        public List<InvExtBinEntity> GetAllBinItemsReceiving(string partNumber, string location, int rowId, string username, string docId = "")
        {
            try
            {
                List<InvExtBinEntity> lstFilteredBin = new List<InvExtBinEntity>();
                List<InvExtBinEntity> lstAllBinItems = new List<InvExtBinEntity>();
                bool isUserBinExists = false;
                InvExtBinEntity objBinEntity = new InvExtBinEntity();
                objBinEntity.IsAllowed = true;
                objBinEntity.PartNumber = partNumber;
                objBinEntity.LocName = location;
                objBinEntity.RowId = rowId;
                objBinEntity.DocId = docId;
                if (lstFilteredBin != null)
                {
                    lstFilteredBin.RemoveAll(x => x.RowId == rowId && x.DocId == docId);
                }
                // A non-blank username restricts the search to bins that user may use. Blank or
                // whitespace names search without a user filter.
                if (!string.IsNullOrWhiteSpace(username))
                {
                    isUserBinExists = true;
                    objBinEntity.UserName = username;
                }
                var colBins = new List<InvExtBinEntity>(_objCommonService.BinExtReceiving_Search(objBinEntity, string.Empty));
                // When bins are required but none were found, the error depends on context. If the
                // search was user-filtered, it repeats without the user: when any receiving bin
                // exists, the message is WHBinSecurityEnforced naming the first returned bin's
                // code; otherwise it is BinPartNotSetup. If no user was given, the message is
                // BinLocNotSetup. With PL_BinAllow off, an empty result simply returns an empty
                // list.
                if (SystemVariables.PL_BinAllow && colBins.Count == 0)
                {
                    if (isUserBinExists)
                    {
                        objBinEntity.UserName = null;
                        lstAllBinItems = new List<InvExtBinEntity>(_objCommonService.BinExtReceiving_Search(objBinEntity, string.Empty));
                        if (lstAllBinItems.Count(x => x.ReceivingBin) > 0)
                        {
                            throw new InvalidUserOperationException(string.Format(Common.Shared.ExceptionMessage.WHBinSecurityEnforced, lstAllBinItems.FirstOrDefault().BinCode));
                        }
                        else
                        {
                            throw new InvalidUserOperationException(string.Format(ExceptionMessage.BinPartNotSetup, partNumber));
                        }
                    }
                    else
                    {
                        throw new InvalidUserOperationException(string.Format(Common.Shared.SystemVariables.BinLocNotSetup, partNumber));
                    }

                }
                // Each bin is stamped with the caller's row and document ID, so that entries from
                // several lines can sit together in one list and still be matched to their line.
                foreach (var bin in colBins)
                {
                    bin.RowId = rowId;
                    bin.DocId = docId;
                    lstFilteredBin.Add(bin);
                }
                return lstFilteredBin;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
