/*
 * Loads a stored GRV document by number and builds a PurchasesHelperEntity holding its header
 * values and its open lines, so the document can be converted. Header rows from GetOrderDocPGRV
 * fill the helper entity, and rows from GetOrderDocPDT become PurchasesEntity lines. The lines
 * then pass through several enrichment steps in a fixed order, all working on the same
 * PurchasesEntities collection: bin assignment, dimension profiles, serial and lot numbers, and
 * finally item settings with tax recalculation. The tax code and vendor exemption objects built
 * while reading the header are shared by every line's tax calculation, so the header must be
 * processed before the lines. Any exception raised along the way reaches the caller as an
 * InvalidUserOperationException carrying only the original message.
 */
using Palladium.Common.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using Palladium.Entities;
using Palladium.Common.Helpers;
using Palladium.Entities.AccountsPayable;
using NorreLio.Obberen.Common.Tax;
using Palladium.Common;
using Palladium.Common.Enums;
using System.Data.Entity.Core.Metadata.Edm;
using Newtonsoft.Json.Linq;

namespace Palladium.BusinessService.SoapAPI
{
    /// <summary>
    /// Class to handle AP conversions
    /// </summary>
    public partial class APSoapAPIService : BaseService
    {
        /// <summary>
        /// Reads the header and open lines of the GRV numbered docNumber and returns a new
        /// PurchasesHelperEntity with PurchasesEntities filled in. Nothing is saved; the only
        /// outside calls are reads from the purchases, sales and common services, plus the bin
        /// helpers GetAllBinItems, UpdateBinQtyAssignList and PrepareBinForAdjust, which fill
        /// sesEntity.ListInvBinExtRowid.
        /// </summary>
        private PurchasesHelperEntity LoadGRVForConversion(string docNumber)
        {
            // Built from a fresh connection while the header is read. It is then handed by ref to
            // every clTaxLine, and its TaxNotSetup flag decides whether line tax is recalculated
            // at the end.
            clTaxCodes objNewtCTaxCodes = null;
            // Holds the vendor's tax exemption names. It is shared by every line's clTaxLine,
            // together with a per-line exemption list.
            clTaxExemptions objNewtCTaxExemptions = null;
            // Set from the header's IsForeign flag. When it is true, the foreign-currency totals
            // and discount are used instead of the local ones.
            bool addOn;
            // Passed as true to both the line query and the serial query, so only open lines and
            // their serials are loaded.
            bool openLines = true;
            // The caller's number is kept unchanged here and is used for every service query and
            // every comparison in the method.
            string actualDocNumber = docNumber;

            PurchasesHelperEntity sesEntity = new PurchasesHelperEntity();

            try
            {
                // The department list is later searched to turn the header's numeric Dept into a
                // display string.
                List<string> departmentsDesc;
                if (SystemVariables.PL_DepartmentsEnabled)
                {
                    departmentsDesc = new List<string>
                    (this._objCommonService.GetAllDepartments());

                }
                else
                {
                    // With departments disabled, the list holds only the "- None -" entry. A
                    // header Dept of 0 then maps to that entry, and any other Dept maps to the
                    // first entry containing its digits, if there is one.
                    departmentsDesc = new List<string>();
                    departmentsDesc.Insert(0, "- None -");
                }

                ObservableCollection<PurchasesEntity> PurchasesEntities = new ObservableCollection<PurchasesEntity>();
                // Header rows of the document. Each non-null row overwrites the same sesEntity
                // fields, so if more than one row comes back, the last one wins.
                ObservableCollection<OrderDocPEntity> lSESInvoiceDocEntity = new ObservableCollection<OrderDocPEntity>(_objPurchasesService.GetOrderDocPGRV(actualDocNumber));
                // Open detail lines of the document, in the order the service returns them. The
                // list index is used as the line position in later passes.
                ObservableCollection<OrderDocPDTEntity> lSESInvoiceDocLinesEntity = new ObservableCollection<OrderDocPDTEntity>(_objPurchasesService.GetOrderDocPDT(actualDocNumber, openLines));

                sesEntity.ConvertingDocNumber = actualDocNumber;

                // Copies the header onto sesEntity and prepares the tax objects that every line's
                // tax calculation uses later.
                if (lSESInvoiceDocEntity.GetEnumerator() != null)
                {
                    foreach (var item in lSESInvoiceDocEntity)
                    {
                        if (item != null)
                        {
                            addOn = item.IsForeign;
                            sesEntity.Required = item.Required;
                            sesEntity.IsForeign = item.IsForeign;
                            sesEntity.VendName = item.VendName;
                            sesEntity.ShipTo = item.ShipTo;

                            // Local and foreign amounts are stored in different columns. sesEntity
                            // keeps a single SubTotal, VAT and Total, taken from whichever
                            // currency the header flags.
                            if (!addOn)
                            {
                                sesEntity.SubTotal = item.SubTotal;
                                sesEntity.VAT = item.VAT;
                                sesEntity.Total = item.Total;
                            }
                            else
                            {
                                sesEntity.SubTotal = item.SubTotalF;
                                sesEntity.VAT = item.VATF;
                                sesEntity.Total = item.TotalF;
                            }

                            sesEntity.Notes = item.Notes;
                            sesEntity.BoughtFrom = item.BoughtFrom;
                            sesEntity.ExchangeValue = item.Exchange;
                            sesEntity.SelectedTermsCombo = item.Term;

                            // Dept 0 selects the first list entry. Any other value selects the
                            // first description that contains the number as text, so Dept 4 picks
                            // the first entry whose text includes "4", or null if no entry does.
                            if (departmentsDesc != null && departmentsDesc.Count > 0)
                            {
                                sesEntity.SelectedDepartment = item.Dept == 0 ? departmentsDesc[0] : departmentsDesc.FirstOrDefault(x => x.Contains(item.Dept.ToString()));
                            }

                            sesEntity.Field1 = item.Field1;
                            sesEntity.Field2 = item.Field2;
                            sesEntity.Field3 = item.Field3;
                            sesEntity.Field4 = item.Field4;
                            sesEntity.Field5 = item.Field5;
                            sesEntity.Field6 = item.Field6;
                            sesEntity.Field7 = item.Field7;
                            sesEntity.Field8 = item.Field8;
                            sesEntity.Field9 = item.Field9;
                            sesEntity.Field10 = item.Field10;
                            sesEntity.Field11 = item.Field11;
                            sesEntity.Field12 = item.Field12;

                            // The discount percentage is copied only when it is positive, so
                            // sesEntity keeps its default value when the header percentage is zero
                            // or negative.
                            if (item.DiscPerc > 0)
                            {
                                sesEntity.DiscountPercentage = item.DiscPerc;
                            }

                            sesEntity.Discount = !addOn ? item.DiscAmt : item.DiscAmtF;
                            // A null OrdFQDocID becomes an empty string, so SalesFQDocNumber is
                            // never null here.
                            sesEntity.SalesFQDocNumber = item.OrdFQDocID != null ? item.OrdFQDocID : string.Empty;
                            sesEntity.IsBookmarkChecked = (Boolean)item.Bookmark;
                            sesEntity.AdditionalInfo = item.AddInfo;
                            // If the header has no reference, the document number itself is used
                            // as the reference.
                            sesEntity.Reference = string.IsNullOrEmpty(item.Reference) ? actualDocNumber : item.Reference;
                            sesEntity.ItemWeight = item.NetItemWeight;
                            sesEntity.VolumetricWeight = item.NetVolumetricWeight;

                            // A buyer entity is created only when a buyer name exists, so
                            // SelectedBuyer keeps its default when the header has none.
                            if (item.BuyerName != null)
                            {
                                sesEntity.SelectedBuyer = new BuyersEntity();
                                sesEntity.SelectedBuyer.BuyerName = item.BuyerName;
                            }

                            // Opens a separate connection just to build the input tax code set. It
                            // is passed by ref and closed right after the constructor returns,
                            // unless it is already closed.
                            SqlConnection lConnection = new SqlConnection(new ManageConnectionString().GetConnection(""));
                            objNewtCTaxCodes = new clTaxCodes(modTxFunctions.PL_TaxType.Input, ref lConnection);

                            if (lConnection.State != System.Data.ConnectionState.Closed)
                            {
                                lConnection.Close();
                            }

                            // Vendor exemptions are looked up by the vendor name set a few lines
                            // above. A new exemption set is built for each header row, so only the
                            // last row's set is kept.
                            objNewtCTaxExemptions = new clTaxExemptions();
                            List<string> TaxExemptionCodes = new List<string>(_objCommonService.GetVendorTaxName(sesEntity.VendName));
                            foreach (var tax in TaxExemptionCodes)
                            {
                                objNewtCTaxExemptions.Add(tax.ToString());
                            }
                        }
                    }
                }

                // Builds one PurchasesEntity per ordinary line. Lines marked DiscountTax are not
                // added as lines; instead they supply the document's DiscountVAT in local or
                // foreign currency, and if there are several, the last one wins.
                if (lSESInvoiceDocLinesEntity != null && lSESInvoiceDocLinesEntity.Count > 0)
                {
                    for (int DocLineCounter = 0; DocLineCounter < lSESInvoiceDocLinesEntity.Count; DocLineCounter++)
                    {
                        if (lSESInvoiceDocLinesEntity[DocLineCounter].DiscountTax == true)
                        {
                            sesEntity.DiscountVAT = !sesEntity.IsForeign ? lSESInvoiceDocLinesEntity[DocLineCounter].LineTaxAmt : lSESInvoiceDocLinesEntity[DocLineCounter].LineTaxAmtF;
                            continue;
                        }

                        PurchasesEntity orderLine = new PurchasesEntity();
                        PurchasesEntities.Add(orderLine);
                        orderLine = new PurchasesEntity();
                        orderLine = PurchasesEntities[DocLineCounter];
                        orderLine.LineNumber = lSESInvoiceDocLinesEntity[DocLineCounter].LineNo;
                        orderLine.RowId = lSESInvoiceDocLinesEntity[DocLineCounter].LineNo;
                        orderLine.PartNumber = lSESInvoiceDocLinesEntity[DocLineCounter].PartNumber;
                        orderLine.Location = lSESInvoiceDocLinesEntity[DocLineCounter].Location;
                        orderLine.Description = lSESInvoiceDocLinesEntity[DocLineCounter].PartDesc;

                        // GRVAccrualType is read from the new sesEntity, which this method never
                        // assigns, so the branch taken depends on the default that
                        // PurchasesHelperEntity starts with. ByBuyingUnits uses the quantities
                        // still remaining on the GRV; the other branch uses the quantities
                        // remaining on the order.
                        if (sesEntity.GRVAccrualType == AccrualType.ByBuyingUnits)
                        {
                            orderLine.Qty = lSESInvoiceDocLinesEntity[DocLineCounter].BuyGRVQtyRemain;
                            orderLine.StockQty = lSESInvoiceDocLinesEntity[DocLineCounter].StockGRVQtyRemain;
                            orderLine.RemainOnPOStockQty = lSESInvoiceDocLinesEntity[DocLineCounter].StockGRVQtyRemain;
                            orderLine.OldQty = lSESInvoiceDocLinesEntity[DocLineCounter].BuyGRVQtyRemain;
                        }
                        else
                        {
                            orderLine.Qty = lSESInvoiceDocLinesEntity[DocLineCounter].BuyQtyRemain;
                            orderLine.StockQty = lSESInvoiceDocLinesEntity[DocLineCounter].StockQtyRemain;
                            orderLine.RemainOnPOStockQty = lSESInvoiceDocLinesEntity[DocLineCounter].StockQtyRemain;
                            orderLine.OldQty = lSESInvoiceDocLinesEntity[DocLineCounter].BuyQtyRemain;
                        }

                        orderLine.Unit = lSESInvoiceDocLinesEntity[DocLineCounter].BuyUnit;
                        orderLine.OrigPOStockQty = lSESInvoiceDocLinesEntity[DocLineCounter].StockQty;
                        orderLine.StockUnit = lSESInvoiceDocLinesEntity[DocLineCounter].StockUnit;
                        orderLine.Type = lSESInvoiceDocLinesEntity[DocLineCounter].Type;
                        // The unit price is the tax-inclusive unit price, in foreign currency when
                        // the header is foreign.
                        orderLine.Price = !sesEntity.IsForeign ? lSESInvoiceDocLinesEntity[DocLineCounter].EaIncTax : lSESInvoiceDocLinesEntity[DocLineCounter].EaIncTaxF;

                        // A null tax code is stored as an empty string, so later tax calculations
                        // always receive a string.
                        if (lSESInvoiceDocLinesEntity[DocLineCounter].TaxCode != null)
                        {
                            orderLine.TaxCode = lSESInvoiceDocLinesEntity[DocLineCounter].TaxCode;
                        }
                        else
                        {
                            orderLine.TaxCode = "";
                        }

                        if (!sesEntity.IsForeign)
                        {
                            orderLine.Tax = lSESInvoiceDocLinesEntity[DocLineCounter].LineTaxAmt;
                            orderLine.Amount = lSESInvoiceDocLinesEntity[DocLineCounter].TotIncTax;
                        }
                        else
                        {
                            orderLine.Tax = lSESInvoiceDocLinesEntity[DocLineCounter].LineTaxAmtF;
                            orderLine.Amount = lSESInvoiceDocLinesEntity[DocLineCounter].TotIncTaxF;
                        }

                        // Each line starts with a tax line built from the shared tax codes, the
                        // vendor exemptions and an empty per-line exemption set.
                        var taxLineExemptions = new clTaxExemptions();
                        var taxLine = new clTaxLine(ref objNewtCTaxCodes, ref objNewtCTaxExemptions, ref taxLineExemptions);

                        // When the line has a stored tax object, it replaces the default tax line.
                        // A SerializationException while decoding is turned into an
                        // InvalidUserOperationException, which the outer catch then wraps again
                        // with the same message.
                        if (lSESInvoiceDocLinesEntity[DocLineCounter].TaxObj != null)
                        {
                            try
                            {
                                taxLine = modTxFunctions.TaxObjectDeserialize(lSESInvoiceDocLinesEntity[DocLineCounter].TaxObj);
                            }
                            catch (System.Runtime.Serialization.SerializationException)
                            {
                                throw new InvalidUserOperationException(
                                "An error occurred while deserializing tax object.");
                            }
                        }

                        // This TaxObject may be replaced again in the final pass, when tax codes
                        // are set up and the line has a part number.
                        orderLine.TaxObject = taxLine;

                        orderLine.Inv1 = lSESInvoiceDocLinesEntity[DocLineCounter].InvField1;
                        orderLine.Inv2 = lSESInvoiceDocLinesEntity[DocLineCounter].InvField2;
                        orderLine.Inv3 = lSESInvoiceDocLinesEntity[DocLineCounter].InvField3;
                        orderLine.Inv4 = lSESInvoiceDocLinesEntity[DocLineCounter].InvField4;
                        orderLine.Inv5 = lSESInvoiceDocLinesEntity[DocLineCounter].InvField5;
                        orderLine.Inv6 = lSESInvoiceDocLinesEntity[DocLineCounter].InvField6;
                        orderLine.Line1 = lSESInvoiceDocLinesEntity[DocLineCounter].LineField1;
                        orderLine.Line2 = lSESInvoiceDocLinesEntity[DocLineCounter].LineField2;
                        orderLine.Line3 = lSESInvoiceDocLinesEntity[DocLineCounter].LineField3;
                        orderLine.Line4 = lSESInvoiceDocLinesEntity[DocLineCounter].LineField4;
                        orderLine.Line5 = lSESInvoiceDocLinesEntity[DocLineCounter].LineField5;
                        orderLine.Line6 = lSESInvoiceDocLinesEntity[DocLineCounter].LineField6;
                        orderLine.Line7 = lSESInvoiceDocLinesEntity[DocLineCounter].LineField7;
                        orderLine.Line8 = lSESInvoiceDocLinesEntity[DocLineCounter].LineField8;
                        orderLine.Line9 = lSESInvoiceDocLinesEntity[DocLineCounter].LineField9;
                        orderLine.Line10 = lSESInvoiceDocLinesEntity[DocLineCounter].LineField10;
                        orderLine.Line11 = lSESInvoiceDocLinesEntity[DocLineCounter].LineField11;
                        orderLine.Line12 = lSESInvoiceDocLinesEntity[DocLineCounter].LineField12;

                        orderLine.DiscountPercentage = lSESInvoiceDocLinesEntity[DocLineCounter].LineDiscPerc;
                        orderLine.OrigDiscountPercent = lSESInvoiceDocLinesEntity[DocLineCounter].LineDiscPerc;
                        orderLine.Discount = !sesEntity.IsForeign ? lSESInvoiceDocLinesEntity[DocLineCounter].LineDiscAmt : lSESInvoiceDocLinesEntity[DocLineCounter].LineDiscAmtF;
                        // Always false at this point, because DiscountTax lines were skipped at
                        // the top of the loop.
                        orderLine.IsDiscountTAX = lSESInvoiceDocLinesEntity[DocLineCounter].DiscountTax;
                        // This value is replaced further down by the line's own OrdPDocID, or by
                        // an empty string when that is blank.
                        orderLine.PODocNo = actualDocNumber;
                        orderLine.ProjectName = lSESInvoiceDocLinesEntity[DocLineCounter].ProjNumber;

                        // A line counts as serial-tracked only when both InvSerialType and Method
                        // convert to true. Every other combination gives false.
                        if (System.Convert.ToBoolean(lSESInvoiceDocLinesEntity[DocLineCounter].InvSerialType) && System.Convert.ToBoolean(lSESInvoiceDocLinesEntity[DocLineCounter].Method))
                        {
                            orderLine.IsInventorySerial = System.Convert.ToBoolean(lSESInvoiceDocLinesEntity[DocLineCounter].InvSerialType);
                        }
                        else
                        {
                            orderLine.IsInventorySerial = false;
                        }

                        orderLine.Extended = lSESInvoiceDocLinesEntity[DocLineCounter].PartExtendedDesc;
                        orderLine.ItemWeight = lSESInvoiceDocLinesEntity[DocLineCounter].ItemWeight;
                        orderLine.VolumetricWeight = lSESInvoiceDocLinesEntity[DocLineCounter].VolumetricWeight;
                        orderLine.UnitOfMeasureWeight = lSESInvoiceDocLinesEntity[DocLineCounter].UnitOfMeasure;
                        orderLine.PODocNo = !string.IsNullOrWhiteSpace(lSESInvoiceDocLinesEntity[DocLineCounter].OrdPDocID) ? lSESInvoiceDocLinesEntity[DocLineCounter].OrdPDocID.ToString() : string.Empty;
                        orderLine.DimensionProfile = lSESInvoiceDocLinesEntity[DocLineCounter].DimProCode;
                        orderLine.IsSerialDimension = Convert.ToBoolean(lSESInvoiceDocLinesEntity[DocLineCounter].DimensionExist);
                        orderLine.BinId = lSESInvoiceDocLinesEntity[DocLineCounter].BinId;
                        orderLine.Bin = lSESInvoiceDocLinesEntity[DocLineCounter].BinCode;
                        // Bin keeps the raw comma-separated list of bin codes, while BinCode shows
                        // "<Multiple>" whenever more than one bin is listed. For example, "A1,B2"
                        // gives Bin "A1,B2" and BinCode "<Multiple>".
                        orderLine.BinCode = lSESInvoiceDocLinesEntity[DocLineCounter].BinCode.Contains(",") ? "<Multiple>" : lSESInvoiceDocLinesEntity[DocLineCounter].BinCode.ToString();
                        orderLine.OldLocation = lSESInvoiceDocLinesEntity[DocLineCounter].Location;

                        // The transaction field GUID from the stored line links the line to its
                        // saved transaction fields. The dimension pass below replaces it with a
                        // new GUID for any line that has dimensions.
                        if (!orderLine.IsDiscountTAX)
                        {
                            Guid tempLineGuid = orderLine.TransactionFieldGUID;
                            orderLine.TransactionFieldGUID = lSESInvoiceDocLinesEntity[DocLineCounter].TransactionFieldID;
                        }
                    }
                }

                // Starts a new bin assignment list on sesEntity. UpdateBinQtyAssignList adds to it
                // line by line, and PrepareBinForAdjust then works on it.
                sesEntity.ListInvBinExtRowid = new List<InvExtBinEntity>();
                List<InvExtBinEntity> ListInvBin = new List<InvExtBinEntity>();
                // For each line, fetches the bin items and then records the quantity held in each
                // listed bin. Lines of Type 5 fetch no bin items, so they reuse whatever
                // ListInvBin held from the previous line.
                for (int con = 0; con < PurchasesEntities.Count; con++)
                {
                    if (PurchasesEntities.ElementAt(con).Type != 5)
                    {
                        // The line position is passed as a one-based number: IndexOf(element) + 1
                        // gives 1 for the first line.
                        ListInvBin = GetAllBinItems(PurchasesEntities.ElementAt(con).PartNumber, PurchasesEntities.ElementAt(con).Location, (PurchasesEntities.IndexOf(PurchasesEntities.ElementAt(con)) + 1), PurchasesEntities.ElementAt(con).Type, sesEntity.UserName, docNumber);
                    }

                    var actualBin = PurchasesEntities.ElementAt(con).BinCode;
                    string actualId;
                    // An empty BinId becomes "0", so the split below always yields at least one
                    // id.
                    if (!string.IsNullOrWhiteSpace(PurchasesEntities.ElementAt(con).BinId.ToString()))
                    {
                        actualId = PurchasesEntities.ElementAt(con).BinId.ToString();
                    }
                    else
                    {
                        actualId = "0";
                    }

                    // Bin codes and bin ids are split on commas and paired by position. The loop
                    // runs to Count() - 1, so it visits every segment except the last one; a
                    // single bin code with no comma produces no iterations. For example, "A1,B2"
                    // visits only "A1".
                    var binArry = actualBin.Split(',');
                    var idArry = actualId.Split(',');
                    for (var conBin = 0; conBin < binArry.Count() - 1; conBin++)
                    {
                        // Looks up the quantity stored for this line and bin on the document, then
                        // records it against the part, bin and line in the shared bin lists.
                        decimal qty = this._objPurchasesService.GetOrderDocPGDTBinQty(actualDocNumber, con, Convert.ToInt64(idArry[conBin]));
                        UpdateBinQtyAssignList(con, PurchasesEntities.ElementAt(con).PartNumber, binArry[conBin], qty, Convert.ToInt64(idArry[conBin]), (PurchasesEntities.ElementAt(con)), ListInvBin, sesEntity.ListInvBinExtRowid);
                    }
                }

                // Runs once after every line has been processed, with document type "GRV", so it
                // sees the complete bin assignment list and the last fetched bin item list.
                PrepareBinForAdjust(actualDocNumber, "GRV", PurchasesEntities, sesEntity.ListInvBinExtRowid, ListInvBin);

                // Clears any existing dimension profiles so that the list ends up holding only
                // this document's profiles.
                if (sesEntity.DimensionsList != null && sesEntity.DimensionsList.Count > 0)
                {
                    sesEntity.DimensionsList.Clear();
                }

                // For each line, loads its dimension rows and its inventory image count. A line
                // that has dimension rows gets a new TransactionFieldGUID and one profile keyed by
                // that GUID.
                for (int con = 0; con < PurchasesEntities.Count; con++)
                {
                    ObservableCollection<InvoiceDocDimensionsEntity> tempLSESInvoiceDocDimProEntity = new ObservableCollection<InvoiceDocDimensionsEntity>(_objPurchasesService.GetDimensionList(actualDocNumber, PurchasesEntities.ElementAt(con).LineNumber));
                    int imageCount = _objSalesService.GetInvImageCount(PurchasesEntities[con].PartNumber);
                    PurchasesEntities[con].ImageCount = imageCount;
                    // Picks the first dimension row whose DocLineNo matches the line. Only this
                    // single row goes into the profile, even when several rows are returned.
                    var tempDimensions = tempLSESInvoiceDocDimProEntity.FirstOrDefault(x => x.DocLineNo == PurchasesEntities[con].LineNumber);
                    if (tempLSESInvoiceDocDimProEntity != null && tempLSESInvoiceDocDimProEntity.Count > 0)
                    {
                        PurchasesEntities[con].TransactionFieldGUID = Guid.NewGuid();

                        LineDimensionProfileEntity tempLineDimentionProf = new LineDimensionProfileEntity();
                        tempLineDimentionProf.DocGUID = PurchasesEntities[con].TransactionFieldGUID;

                        DimensionsEntity tempDimEntity = new DimensionsEntity();
                        tempDimEntity.LineNo = tempDimensions.DimLineNo;
                        tempDimEntity.ColNo = tempDimensions.DimColNo;
                        tempDimEntity.Value = tempDimensions.Value;
                        tempDimEntity.ColHeading = tempDimensions.DimColHeading;
                        tempDimEntity.Visible = tempDimensions.IsVisible;
                        tempDimEntity.AllowEditing = tempDimensions.IsAllowEditing;
                        tempLineDimentionProf.ProfileItems.Add(tempDimEntity);
                        sesEntity.DimensionsList.Add(tempLineDimentionProf);
                    }
                }

                // Builds the serial or lot assignments for serial-tracked lines. Lines that are
                // not serial-tracked get an empty list and keep their SerialOrLot value unchanged.
                for (int con = 0; con < PurchasesEntities.Count; con++)
                {
                    List<SerialNumberEntity> SerialNoEntity = new List<SerialNumberEntity>();

                    if (PurchasesEntities[con].IsInventorySerial == true)
                    {
                        ObservableCollection<PurchaseOrderDocDTSerialEntity> lSESInvoiceDocSerialLineEntity = new ObservableCollection<PurchaseOrderDocDTSerialEntity>(_objPurchasesService.GetOrderDocPDTForConversion(actualDocNumber, PurchasesEntities[con].LineNumber, openLines));

                        for (int conSer = 0; conSer < lSESInvoiceDocSerialLineEntity.Count; conSer++)
                        {
                            SerialNumberEntity Serial = new SerialNumberEntity();

                            // In this branch, a serial (SerialLotType 0) is added only when its
                            // status points at this document. Lot rows are always added.
                            if (sesEntity.GRVAccrualType == AccrualType.ByBuyingUnits)
                            {
                                if (lSESInvoiceDocSerialLineEntity.ElementAt(conSer).SerialLotType == 0)
                                {
                                    // Status holds a status digit followed by a document number.
                                    // With "3AB123" and document "AB123": lastdoc is "3AB", value
                                    // is "AB123", st is 3, and LastDoc becomes "AB". Status needs
                                    // at least three characters, or Substring throws.
                                    string lastdoc = lSESInvoiceDocSerialLineEntity.ElementAt(conSer).Status.Substring(0, 3);
                                    string value = lSESInvoiceDocSerialLineEntity.ElementAt(conSer).Status.Substring(1);
                                    int st = Convert.ToInt16(lastdoc.Substring(0, 1));
                                    // A serial whose status refers to this document gets
                                    // LastStatus and, when st is not 1, a LastDoc.
                                    if (string.Compare(value, actualDocNumber) == 0)
                                    {
                                        if (lastdoc.Length > 0)
                                        {
                                            int i = 0;
                                            i = 1;
                                            // The second test is always false inside this branch,
                                            // because value already equals the document number. So
                                            // LastDoc is set only when the status digit is not 1.
                                            if ((st != i) || (string.Compare(value, actualDocNumber) != 0))
                                            {
                                                Serial.LastDoc = lastdoc.Substring(1, 2);
                                            }
                                        }

                                        Serial.LastStatus = st;
                                        Serial.LineNumber = con;
                                        Serial.SerialNumber = lSESInvoiceDocSerialLineEntity.ElementAt(conSer).SerialNumber;
                                        Serial.Location = PurchasesEntities.ElementAt(con).Location;
                                        Serial.Quantity = lSESInvoiceDocSerialLineEntity.ElementAt(conSer).Qty;
                                        Serial.Unit = lSESInvoiceDocSerialLineEntity.ElementAt(conSer).Unit;
                                        Serial.IsExpiryDateExists = lSESInvoiceDocSerialLineEntity.ElementAt(conSer).IsExpiry;
                                        if (lSESInvoiceDocSerialLineEntity.ElementAt(conSer).IsExpiry)
                                        {
                                            Serial.ExpiryDate = lSESInvoiceDocSerialLineEntity.ElementAt(conSer).ExpiryDate;
                                        }
                                        Serial.SerialLotType = lSESInvoiceDocSerialLineEntity.ElementAt(conSer).SerialLotType;
                                        Serial.BinId = lSESInvoiceDocSerialLineEntity.ElementAt(conSer).BinIDLong;
                                        Serial.Bin = lSESInvoiceDocSerialLineEntity.ElementAt(conSer).BinCode;
                                        Serial.IsDimensionExists = lSESInvoiceDocSerialLineEntity.ElementAt(conSer).IsDimensionsExist;
                                        Serial.Dimension = lSESInvoiceDocSerialLineEntity.ElementAt(conSer).Dimensions;
                                        Serial.InvSerialType = lSESInvoiceDocSerialLineEntity.ElementAt(conSer).SerialType;

                                        SerialNoEntity.Add(Serial);
                                    }
                                    else
                                    {
                                        // A serial whose status refers to another document is
                                        // still added, but without LastStatus or LastDoc.
                                        Serial.LineNumber = con;
                                        Serial.SerialNumber = lSESInvoiceDocSerialLineEntity.ElementAt(conSer).SerialNumber;
                                        Serial.Location = PurchasesEntities.ElementAt(con).Location;
                                        Serial.Quantity = lSESInvoiceDocSerialLineEntity.ElementAt(conSer).Qty;
                                        Serial.Unit = lSESInvoiceDocSerialLineEntity.ElementAt(conSer).Unit;
                                        Serial.IsExpiryDateExists = lSESInvoiceDocSerialLineEntity.ElementAt(conSer).IsExpiry;

                                        if (lSESInvoiceDocSerialLineEntity.ElementAt(conSer).IsExpiry)
                                        {
                                            Serial.ExpiryDate = lSESInvoiceDocSerialLineEntity.ElementAt(conSer).ExpiryDate;
                                        }
                                        Serial.SerialLotType = lSESInvoiceDocSerialLineEntity.ElementAt(conSer).SerialLotType;
                                        Serial.BinId = lSESInvoiceDocSerialLineEntity.ElementAt(conSer).BinIDLong;
                                        Serial.Bin = lSESInvoiceDocSerialLineEntity.ElementAt(conSer).BinCode;
                                        Serial.IsDimensionExists = lSESInvoiceDocSerialLineEntity.ElementAt(conSer).IsDimensionsExist;
                                        Serial.Dimension = lSESInvoiceDocSerialLineEntity.ElementAt(conSer).Dimensions;
                                        Serial.InvSerialType = lSESInvoiceDocSerialLineEntity.ElementAt(conSer).SerialType;

                                        SerialNoEntity.Add(Serial);
                                    }
                                }
                                else
                                {
                                    // Lot rows (SerialLotType not 0) are copied without reading
                                    // Status.
                                    Serial.LineNumber = con;
                                    Serial.SerialNumber = lSESInvoiceDocSerialLineEntity.ElementAt(conSer).SerialNumber;
                                    Serial.Location = PurchasesEntities.ElementAt(con).Location;
                                    Serial.Quantity = lSESInvoiceDocSerialLineEntity.ElementAt(conSer).Qty;
                                    Serial.Unit = lSESInvoiceDocSerialLineEntity.ElementAt(conSer).Unit;
                                    Serial.IsExpiryDateExists = lSESInvoiceDocSerialLineEntity.ElementAt(conSer).IsExpiry;

                                    if (lSESInvoiceDocSerialLineEntity.ElementAt(conSer).IsExpiry)
                                    {
                                        Serial.ExpiryDate = lSESInvoiceDocSerialLineEntity.ElementAt(conSer).ExpiryDate;
                                    }

                                    Serial.SerialLotType = lSESInvoiceDocSerialLineEntity.ElementAt(conSer).SerialLotType;
                                    Serial.BinId = lSESInvoiceDocSerialLineEntity.ElementAt(conSer).BinIDLong;
                                    Serial.Bin = lSESInvoiceDocSerialLineEntity.ElementAt(conSer).BinCode;
                                    Serial.IsDimensionExists = lSESInvoiceDocSerialLineEntity.ElementAt(conSer).IsDimensionsExist;
                                    Serial.Dimension = lSESInvoiceDocSerialLineEntity.ElementAt(conSer).Dimensions;
                                    Serial.InvSerialType = lSESInvoiceDocSerialLineEntity.ElementAt(conSer).SerialType;

                                    SerialNoEntity.Add(Serial);
                                }
                            }
                            else
                            {
                                // In this branch every row is added. For serials, LastStatus is
                                // always taken from the first Status character, while LastDoc is
                                // set only when the rest of Status equals this document number and
                                // the digit is not 1.
                                if (lSESInvoiceDocSerialLineEntity.ElementAt(conSer).SerialLotType == 0)
                                {
                                    string lastdoc = lSESInvoiceDocSerialLineEntity.ElementAt(conSer).Status.Substring(0, 3);
                                    string value = lSESInvoiceDocSerialLineEntity.ElementAt(conSer).Status.Substring(1);
                                    int st = Convert.ToInt16(lastdoc.Substring(0, 1));

                                    if (string.Compare(value, actualDocNumber) == 0)
                                    {
                                        if (lastdoc.Length > 0)
                                        {
                                            int i = 0;
                                            i = 1;
                                            if ((st != i) || (string.Compare(value, actualDocNumber) != 0))
                                            {
                                                Serial.LastDoc = lastdoc.Substring(1, 2);
                                            }
                                        }
                                    }

                                    Serial.LastStatus = st;
                                }

                                Serial.LineNumber = con;
                                Serial.SerialNumber = lSESInvoiceDocSerialLineEntity.ElementAt(conSer).SerialNumber;
                                Serial.Location = PurchasesEntities.ElementAt(con).Location;
                                Serial.Quantity = lSESInvoiceDocSerialLineEntity.ElementAt(conSer).Qty;
                                Serial.Unit = lSESInvoiceDocSerialLineEntity.ElementAt(conSer).Unit;
                                Serial.IsExpiryDateExists = lSESInvoiceDocSerialLineEntity.ElementAt(conSer).IsExpiry;

                                if (lSESInvoiceDocSerialLineEntity.ElementAt(conSer).IsExpiry)
                                {
                                    Serial.ExpiryDate = lSESInvoiceDocSerialLineEntity.ElementAt(conSer).ExpiryDate;
                                }
                                Serial.SerialLotType = lSESInvoiceDocSerialLineEntity.ElementAt(conSer).SerialLotType;
                                Serial.BinId = lSESInvoiceDocSerialLineEntity.ElementAt(conSer).BinIDLong;
                                Serial.Bin = lSESInvoiceDocSerialLineEntity.ElementAt(conSer).BinCode;
                                Serial.IsDimensionExists = lSESInvoiceDocSerialLineEntity.ElementAt(conSer).IsDimensionsExist;
                                Serial.Dimension = lSESInvoiceDocSerialLineEntity.ElementAt(conSer).Dimensions;
                                Serial.InvSerialType = lSESInvoiceDocSerialLineEntity.ElementAt(conSer).SerialType;

                                SerialNoEntity.Add(Serial);
                            }
                        }
                    }

                    // A line with at least one serial or lot row stores the list in UserData and
                    // is marked "Assigned". A serial-tracked line with none is marked
                    // "Unassigned".
                    if (SerialNoEntity != null && SerialNoEntity.Count > 0)
                    {
                        PurchasesEntities[con].UserData = SerialNoEntity;
                        PurchasesEntities[con].SerialOrLot = "Assigned";
                    }
                    else
                    {
                        if (PurchasesEntities[con].IsInventorySerial == true)
                        {
                            PurchasesEntities[con].SerialOrLot = "Unassigned";
                        }
                    }
                }

                // Marks the helper entity as a conversion in progress once all lines have been
                // built.
                sesEntity.IsConvertingGV = true;

                // Final pass over every line with a part number. It loads the item's purchase
                // settings, then rebuilds the line's tax object using the item's own tax
                // exemptions.
                for (int conrec = 0; conrec < PurchasesEntities.Count; conrec++)
                {
                    if (!string.IsNullOrEmpty(PurchasesEntities[conrec].PartNumber))
                    {
                        InvEntity tempItemEntity = _objCommonService.GetHiddenColumnsPurchases(PurchasesEntities[conrec].PartNumber, PurchasesEntities[conrec].Unit);

                        if (tempItemEntity != null)
                        {
                            PurchasesEntities[conrec].BuyToStock = tempItemEntity.BuyToStock;
                            PurchasesEntities[conrec].LPPBuyUnit = tempItemEntity.LastPPUnit;
                            PurchasesEntities[conrec].FixedCost = tempItemEntity.CostOnPO;
                            PurchasesEntities[conrec].IsUseLPP = tempItemEntity.UseLPPOnPO;
                        }
                        else
                        {
                            // A part with no item record stops the whole load. The outer catch
                            // turns this into an InvalidUserOperationException with the same
                            // message.
                            throw new InventoryNotFoundException(string.Format(SystemVariables.ItemNotFound, PurchasesEntities[conrec].PartNumber));
                        }
                        // If tax codes are not set up, the line's tax code is cleared instead, and
                        // the existing TaxObject and Tax values are kept.
                        if (!objNewtCTaxCodes.TaxNotSetup)
                        {
                            clTaxExemptions invTaxLineExemptions = new clTaxExemptions();
                            List<string> TaxExemptionCodesInv = new List<string>(_objCommonService.GetTaxInvName(PurchasesEntities[conrec].PartNumber));
                            foreach (var invTax in TaxExemptionCodesInv)
                            {
                                invTaxLineExemptions.Add(invTax.ToString());
                            }

                            // This tax line replaces the one set in the line loop, including any
                            // tax object decoded from the stored line.
                            var taxLine = new clTaxLine(ref objNewtCTaxCodes, ref objNewtCTaxExemptions, ref invTaxLineExemptions);
                            taxLine.InputTaxCode = PurchasesEntities[conrec].TaxCode;
                            taxLine.InputLineAmount = PurchasesEntities[conrec].Amount;
                            PurchasesEntities[conrec].TaxObject = taxLine;

                            // When the tax line has exactly one detail line and the stored tax is
                            // non-zero, the stored amount is entered on that detail line, so the
                            // recalculated total respects it. Otherwise the tax comes purely from
                            // the code and the amount. In both cases Tax is updated only when the
                            // tax line is valid.
                            if (taxLine.Count == 1 && PurchasesEntities[conrec].Tax != 0)
                            {
                                taxLine.get_DetailLine(0).EnterTaxAmount = PurchasesEntities[conrec].Tax;
                                if (!taxLine.LineNotValid)
                                {
                                    PurchasesEntities[conrec].Tax = taxLine.ReturnTotalTax();
                                }
                            }
                            else
                            {
                                if (!taxLine.LineNotValid)
                                {
                                    PurchasesEntities[conrec].Tax = taxLine.ReturnTotalTax();
                                }
                            }
                        }
                        else
                        {
                            PurchasesEntities[conrec].TaxCode = string.Empty;
                        }

                    }
                }

                // Lines are attached to the helper entity only after every pass has finished, so a
                // failure in any pass returns no partial result.
                sesEntity.PurchasesEntities = PurchasesEntities;
                return sesEntity;
            }
            catch (Exception exception)
            {
                // Every failure, including InventoryNotFoundException, reaches the caller as this
                // one exception type, with only the original message kept.
                throw new Palladium.Common.Helpers.InvalidUserOperationException(exception.Message);
            }
        }
    }
}
