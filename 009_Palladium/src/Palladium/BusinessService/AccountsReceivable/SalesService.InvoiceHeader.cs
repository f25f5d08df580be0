/*
 * Private helpers of SalesService that persist the header side of an invoice or credit note: the
 * header row, the per-line dimension values, and a revision snapshot of the document, plus a check
 * that stops saving lot items whose stock row has a negative quantity. Each method reads its input
 * from one SalesHelperEntity. The header and revision writes share _dBContext's procedure state,
 * so each sets ProcedureName, calls CreateParameters, adds parameters and only then executes;
 * interleaving two such sequences would mix their parameters. When the header insert hits a
 * duplicate key, it writes fresh document numbers and IsRollback into the entity before
 * rethrowing.
 */
using Palladium.BusinessService.HelperService;
using Palladium.Common;
using Palladium.Common.Helpers;
using Palladium.Common.Settings;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;
using Palladium.Model;
using NorreLio.Obberen.Common.Settings;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;
using IsolationLevel = System.Data.IsolationLevel;
using static Palladium.Common.Shared.ExceptionMessage;
namespace Palladium.BusinessService.AccountsReceivable
{
    public partial class SalesService : BaseService
    {
        #region Private Methods

        /// <summary>
        /// Save the dimentions
        /// </summary>
        /// <param name="salesHelperEntity"></param>
        private void SaveDimensions(SalesHelperEntity salesHelperEntity)
        {
            try
            {
                //save the dimentions
                List<InvoiceDocDimensionsEntity> invoiceDocDimensionsEntities = new List<InvoiceDocDimensionsEntity>();
                // Nothing is written when there is no dimension list. If the list has entries but
                // none of them match a sales line, an empty list is still passed to the insert.
                if (salesHelperEntity.DimensionsList != null && salesHelperEntity.DimensionsList.Count > 0)
                {
                    // Each profile belongs to one sales line. Its items are the individual cells
                    // (line, column, value) that become rows in the insert.
                    foreach (LineDimensionProfileEntity dimension in salesHelperEntity.DimensionsList)
                    {
                        
                            // The matching line is searched again for every item, although the
                            // result depends only on the profile. Every item of one profile
                            // therefore gets the same DocLineNo.
                            foreach (DimensionsEntity dimensionItem in dimension.ProfileItems)
                            {
                                // 0 means no line matched yet. Real line numbers are 1-based, so 0
                                // can never be a valid match.
                                long lineNo = 0;
                                for (int index = 0; index < salesHelperEntity.SalesEntities.Count; index++)
                                {
                                    if (dimension.DocGUID == salesHelperEntity.SalesEntities[index].DimensionGUID)//guid links the line dimension to its line
                                    {
                                        lineNo = index + 1;
                                        break;
                                    }
                                }
                                // Profiles whose GUID matches no current sales line are skipped
                                // without error.
                                if (lineNo > 0)
                                { 
                                invoiceDocDimensionsEntities.Add(new InvoiceDocDimensionsEntity { InvDocID = salesHelperEntity.DocumentNumber, DocLineNo = Convert.ToInt32(lineNo), DimLineNo = dimensionItem.LineNo, DimColNo = dimensionItem.ColNo, Value = dimensionItem.Value, DimColHeading = dimensionItem.ColHeading, IsVisible = dimensionItem.Visible, IsAllowEditing = dimensionItem.AllowEditing });
                                }

                            }
                        
                    }
                    // All collected rows are inserted in one call for this document number, after
                    // every profile has been processed.
                    InvoiceDocDimensionsDataInsert(invoiceDocDimensionsEntities, true, salesHelperEntity.DocumentNumber);
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Validation for Lot Numbers
        /// </summary>
        /// <param name="salesHelperEntity"></param>
        private void ValidationCheckForLotNumbers(SalesHelperEntity salesHelperEntity)
        {
            try
            {
                // The whole lot-extension table is read into memory once. Both loops below then
                // filter this list instead of querying per item.
                var temInvLotninvExt = _dBContext.Repository<tblInvLotExt>()
                    .Table().Select(invLotExt => new InvLotExtEntity()
                    {
                        PartNumber = invLotExt.strPartNumber,
                        LotNumber = invLotExt.strLotNumber,
                        LocationName = invLotExt.strLocName,
                        Quantity = invLotExt.decQty
                    }).ToList();
                // First pass covers stock adjustments. Only entries of the lot type are checked;
                // serial-number entries pass through untouched.
                foreach (var snAdjust in salesHelperEntity.SerialNumberAdjusts)
                {
                    if (snAdjust.SerialLotType == Convert.ToInt16(mEnums.PL_SerialLotType.LotNumberType))
                    {
                        // A row matches on part number, lot number and location together, and only
                        // the first match's quantity is compared. When no row matches,
                        // FirstOrDefault yields a default that is not below zero, so the entry
                        // passes.
                        if (
                            (temInvLotninvExt.Where(
                                (x =>
                                    x.PartNumber == snAdjust.PartNumber && x.LotNumber == snAdjust.SerialNumber &&
                                    x.LocationName == snAdjust.Location)).Select(y => y.Quantity)).FirstOrDefault() <
                            0)
                        {
                            throw new InvalidUserOperationException(String.Format(ExceptionMessage.CantChangeLotItem,
                                snAdjust.SerialNumber));
                        }
                    }
                }
                // Second pass covers the document lines themselves. Here the part and location
                // come from the sales line, while the lot number comes from each entry in the
                // line's UserData.
                foreach (var item in salesHelperEntity.SalesEntities)
                {
                    // Lines that are not serial-tracked, or that carry no serial/lot data, are
                    // skipped.
                    if (item.IsInventorySerial && item.UserData!=null)
                    {
                        foreach (SerialNumberEntity serialData in item.UserData)
                        {
                            if (serialData.SerialLotType == Convert.ToInt16(mEnums.PL_SerialLotType.LotNumberType))
                            {
                                // The rule matches the first pass: a lot whose stock row holds a
                                // negative quantity makes the whole save throw, naming that lot.
                                if ((temInvLotninvExt.Where(
                                    (x =>
                                        x.PartNumber == item.Number &&
                                        x.LotNumber == serialData.SerialNumber &&
                                        x.LocationName == item.Location)).Select(y => y.Quantity)).FirstOrDefault() <
                                    0)
                                {
                                    throw new InvalidUserOperationException(String.Format(
                                        ExceptionMessage.CantChangeLotItem,
                                        serialData.SerialNumber));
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
        /// To maintain the original doc in revision table
        /// </summary>
        /// <param name="salesHelperEntity"></param>
        private void AddOriginalDocumentToRevisionTable(SalesHelperEntity salesHelperEntity, bool isInvoiceConvert)
        {

            //added To maintain the original doc in revision table
            try
            {                   
                    // A snapshot is written for DA or requisition conversions and for ordinary
                    // saves. A plain invoice conversion that is neither DA nor requisition writes
                    // nothing.
                    if (salesHelperEntity.IsConvertingDA || !isInvoiceConvert || salesHelperEntity.IsConvertingReq)
                    {
                    long RevID = 0;
                    var invoiceDocRevRepo = _dBContext.Repository<tblInvoiceDocREV>().Table();
                    // New entry ID is one past the highest in the whole revision table, or 1 when
                    // the table is empty. For example, a table whose highest lngEntID is 41 gives
                    // 42.
                    RevID = invoiceDocRevRepo.Count() == 0
                          ? 1
                          : invoiceDocRevRepo.Max(a => a.lngEntID) + 1;
                    int? RefNumVal = 0;
                    // Max over a nullable column returns null when this document has no revisions
                    // yet. Convert.ToInt32 turns that null into 0, so the first snapshot gets
                    // reference 1; with revisions 1 and 2 present, it gets 3.
                    RefNumVal = Convert.ToInt32(invoiceDocRevRepo.Where(x => x.strInvDocID == salesHelperEntity.DocumentNumber).Max(a => (int?)a.intRevisionNumber));
                    RefNumVal = RefNumVal + 1;
                    int modul;
                    // Module stays 1 for conversions and for transaction types other than invoice
                    // and credit note.
                    modul = 1;
                    if (!isInvoiceConvert)
                    {
                        if (salesHelperEntity.TransactionType == (int)mEnums.PL_SalesTransactionType.Invoice)
                        {   //if lets say the invoice has been converted from a CN doc you dont want to save as the orig doc
                            // The document number's prefix before the first '-' decides the
                            // revision type. For example, "CN-00045" is recorded as a credit note
                            // even though the transaction type is Invoice.
                            modul = salesHelperEntity.DocumentNumber.Split('-')[0] == "CN"? (int)mEnums.PL_DocumentRevisionType.CreditNote : (int)mEnums.PL_DocumentRevisionType.TaxInvoices;
                        }
                        else if((salesHelperEntity.TransactionType == (int)mEnums.PL_SalesTransactionType.CreditNote))
                        {
                            modul = (int)mEnums.PL_DocumentRevisionType.CreditNote;
                        }
                    }

                    // Only invoices and credit notes reach the stored procedure. For other types
                    // the IDs above are computed but nothing is stored.
                    if ((salesHelperEntity.TransactionType == (int)mEnums.PL_SalesTransactionType.Invoice) || (salesHelperEntity.TransactionType == (int)mEnums.PL_SalesTransactionType.CreditNote))
                    {
                        // The procedure name and parameter set live on the shared _dBContext, so
                        // they must be set and filled before executing, in this order.
                        _dBContext.ProcedureName = "InsertInvoiceDocREVAndREVDT";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("DocumentNumber", salesHelperEntity.DocumentNumber);
                        _dBContext.AddParameters("RevID", RevID);
                        _dBContext.AddParameters("ReferenceNumber", RefNumVal);
                        _dBContext.AddParameters("Module", modul);
                        _dBContext.AddParameters("RevisionNumberStatus", NorreLio.Obberen.Common.Settings.mEntEnums.PL_DocumentRevisionStatus.RevisionsAdded);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        // The save follows the procedure call, so both the procedure's effect and
                        // any pending context changes are committed together here.
                        _dBContext.Save();
                    }
                }

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Method for Invoice Info
        /// </summary>
        private void InsertInvoiceHeaderRecord(SalesHelperEntity salesHelperEntity, HelperService.InvEntry invEntries, long jourIDGL, bool isInvoiceConvert)
        {
            try
            {
                // Every parameter below is added to the same freshly created set. Each name must
                // match the stored procedure's parameter list.
                _dBContext.ProcedureName = "InsertInvoiceHeader";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("FixDocNumber", salesHelperEntity.IsFixDocNumber);
                _dBContext.AddParameters("InvDocID", salesHelperEntity.DocumentNumber);
               
                    // The first else pairs with the inner if and the second with the outer one.
                    // For accrual invoices, DA conversions and non-CN documents whose dADocNumber
                    // starts with "DA-" store no tracking ID; every other case stores
                    // invEntries.InvTrackingID, or null when it is null.
                    if (salesHelperEntity.DAAccrualType == (int)(mEnums.PL_SalesAccrualProcessing.AccrualInvoice))
                    if (salesHelperEntity.IsConvertingDA || (!salesHelperEntity.DocumentNumber.StartsWith("CN") && !string.IsNullOrEmpty(dADocNumber) && dADocNumber.StartsWith("DA-")))
                    {
                        _dBContext.AddParameters("InvTrackID", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("InvTrackID", (object)invEntries.InvTrackingID ?? DBNull.Value);
                    }
                    else
                    {
                    _dBContext.AddParameters("InvTrackID", (object)invEntries.InvTrackingID ?? DBNull.Value);
                }
                // jourIDGL is a non-nullable long, so its value is always sent, 0 included; the
                // null fallback never applies.
                _dBContext.AddParameters("JourID", (object)jourIDGL ?? DBNull.Value);
                // SystemDate is today's date with no time part, while JournalDate comes from the
                // entity.
                _dBContext.AddParameters("SystemDate", DateTime.Today);
                _dBContext.AddParameters("JournalDate", salesHelperEntity.JournalDate);

                _dBContext.AddParameters("Required", salesHelperEntity.Required);

                _dBContext.AddParameters("UserName", salesHelperEntity.UserName);
                _dBContext.AddParameters("CustName", salesHelperEntity.CustName);
                _dBContext.AddParameters("SoldTo", salesHelperEntity.SoldTo);
                _dBContext.AddParameters("ShipTo", salesHelperEntity.ShipTo);
                _dBContext.AddParameters("Reference", salesHelperEntity.Reference ?? string.Empty);
                _dBContext.AddParameters("DiscountPercentage", salesHelperEntity.DiscountPercentage);
                // Home-currency documents and requisition conversions store the entered amounts as
                // they are. Foreign documents convert them below.
                if (!salesHelperEntity.IsForeign || salesHelperEntity.IsConvertingReq)
                {
                    _dBContext.AddParameters("SubTotal", salesHelperEntity.SubTotal);
                    _dBContext.AddParameters("DiscountAmount", salesHelperEntity.DiscountAmount);
                    _dBContext.AddParameters("VAT", salesHelperEntity.VAT);
                    _dBContext.AddParameters("Total", salesHelperEntity.Total);
                    _dBContext.AddParameters("DeliveryCost", salesHelperEntity.DeliveryCost);
                }
                else
                {
                    // Foreign amounts are converted with one rate. For example, SubTotal 100,
                    // Discount 10, VAT 15 and Exchange 2.5 give 250, 25 and 37.5.
                    var subtotalHomeCurrency = salesHelperEntity.SubTotal * salesHelperEntity.ExchangeValue;
                    var discountHomeCurrency = salesHelperEntity.DiscountAmount * salesHelperEntity.ExchangeValue;
                    var vatHomeCurrency = salesHelperEntity.VAT * salesHelperEntity.ExchangeValue;
                    // Total is built from the unrounded converted subtotal, discount and VAT;
                    // delivery cost is not part of it. With the figures above this gives 312.5,
                    // and unlike the other amounts it is sent without rounding to 2 decimals.
                    var totalHomeCurrency = subtotalHomeCurrency + discountHomeCurrency + vatHomeCurrency;
                    var DeliveryHomeCurrency = salesHelperEntity.DeliveryCost * salesHelperEntity.ExchangeValue;

                    _dBContext.AddParameters("SubTotal", Convert.ToDecimal(Math.Round(subtotalHomeCurrency, 2)));
                    _dBContext.AddParameters("DiscountAmount", Convert.ToDecimal(Math.Round(discountHomeCurrency, 2)));
                    _dBContext.AddParameters("VAT", Convert.ToDecimal(Math.Round(vatHomeCurrency, 2)));
                    _dBContext.AddParameters("Total", Convert.ToDecimal(totalHomeCurrency));
                    _dBContext.AddParameters("DeliveryCost", Convert.ToDecimal(Math.Round(DeliveryHomeCurrency, 2)));
                }


                // The invoice is linked to a sales order either through an existing SO number or
                // through SoNumberInv, checked in that order; otherwise no order is linked.
                if (salesHelperEntity.IsSoToInvoice)
                {
                    _dBContext.AddParameters("IsFromSO", true);
                    _dBContext.AddParameters("OrdDocID", (object)salesHelperEntity.ExistingSoNumber ?? DBNull.Value);
                }
                else if (salesHelperEntity.IsSoNumberInv)
                {
                    _dBContext.AddParameters("IsFromSO", true);
                    _dBContext.AddParameters("OrdDocID", (object)salesHelperEntity.SoNumberInv ?? DBNull.Value);
                }
                else
                {
                    _dBContext.AddParameters("IsFromSO", false);
                    _dBContext.AddParameters("OrdDocID", DBNull.Value);
                }
                _dBContext.AddParameters("Notes", salesHelperEntity.Notes);
                _dBContext.AddParameters("PaidBy", salesHelperEntity.SelectedPaymentIndex);
                // The account number is only resolved for payments that are not on account, not
                // "Split Payment" (compared ignoring case) and not an IS term. Those other
                // payments store an empty string, not null.
                _dBContext.AddParameters("Account", !salesHelperEntity.IsOnAccount && string.Compare(salesHelperEntity.SelectedPayment, "Split Payment", true) != 0 && !salesHelperEntity.IsISTerm ? (object)mSysFunctions.GetAccountNumber(salesHelperEntity.AccountNumber) ?? DBNull.Value : (object)string.Empty);
                _dBContext.AddParameters("SalesName", !string.IsNullOrEmpty(salesHelperEntity.SelectedSalesPerson) ? (object)salesHelperEntity.SelectedSalesPerson : DBNull.Value);
                _dBContext.AddParameters("AddInfo", salesHelperEntity.AdditionalInfo);

                // This block mirrors the amount block above. Home documents get the home currency,
                // zero foreign amounts and a rate of 1, while foreign documents keep the entered
                // figures as the F amounts next to the converted ones.
                if (!salesHelperEntity.IsForeign || salesHelperEntity.IsConvertingReq)
                {
                    _dBContext.AddParameters("Currency", salesHelperEntity.PL_HomeCurrencyCode);
                    _dBContext.AddParameters("SubTotalF", 0);
                    _dBContext.AddParameters("DiscountAmountF", 0);
                    _dBContext.AddParameters("VATF", 0);
                    _dBContext.AddParameters("TotalF", 0);
                    _dBContext.AddParameters("Exchange", 1);
                    _dBContext.AddParameters("DeliveryCostF", 0);
                }
                else
                {
                    _dBContext.AddParameters("Currency", salesHelperEntity.CustomerCurrencyCode);
                    _dBContext.AddParameters("SubTotalF", salesHelperEntity.SubTotal);
                    _dBContext.AddParameters("DiscountAmountF", salesHelperEntity.DiscountAmount);
                    _dBContext.AddParameters("VATF", salesHelperEntity.VAT);
                    _dBContext.AddParameters("TotalF", salesHelperEntity.Total);
                    _dBContext.AddParameters("Exchange", salesHelperEntity.ExchangeValue);
                    _dBContext.AddParameters("DeliveryCostF", salesHelperEntity.DeliveryCost);
                }
                _dBContext.AddParameters("IsForeign", salesHelperEntity.IsForeign);
                _dBContext.AddParameters("Term", salesHelperEntity.Term);

                // Department is null when index 0 is selected, the text is empty or departments
                // are off. Otherwise the first four characters are parsed as a short, so a value
                // such as "0012..." stores 12. A shorter or non-numeric prefix throws.
                _dBContext.AddParameters("Dept", (salesHelperEntity.SelectedDepartmentIndex == 0)
                                                || string.IsNullOrEmpty(salesHelperEntity.SelectedDepartment) ||
                                                !salesHelperEntity.PL_DepartmentsEnabled ? DBNull.Value : (object)Convert.ToInt16((salesHelperEntity.SelectedDepartment).Substring(0, 4)));

                _dBContext.AddParameters("Field1", salesHelperEntity.Field1);
                _dBContext.AddParameters("Field2", salesHelperEntity.Field2);
                _dBContext.AddParameters("Field3", salesHelperEntity.Field3);
                _dBContext.AddParameters("Field4", salesHelperEntity.Field4);
                _dBContext.AddParameters("Field5", salesHelperEntity.Field5);
                _dBContext.AddParameters("Field6", salesHelperEntity.Field6);
                _dBContext.AddParameters("Field7", salesHelperEntity.Field7);
                _dBContext.AddParameters("Field8", salesHelperEntity.Field8);
                _dBContext.AddParameters("Field9", salesHelperEntity.Field9);
                _dBContext.AddParameters("Field10", salesHelperEntity.Field10);
                _dBContext.AddParameters("Field11", salesHelperEntity.Field11);
                _dBContext.AddParameters("Field12", salesHelperEntity.Field12);
                _dBContext.AddParameters("SubFormatted", salesHelperEntity.SubFormatted);
                _dBContext.AddParameters("DiscountFormatted", salesHelperEntity.DiscountFormatted);
                _dBContext.AddParameters("VATFormatted", salesHelperEntity.VATFormatted);
                _dBContext.AddParameters("TotalFormatted", salesHelperEntity.TotalFormatted);
                _dBContext.AddParameters("DeliveryCostFormatted", (object)salesHelperEntity.DeliveryCostFormatted ?? DBNull.Value);
                _dBContext.AddParameters("Field13", salesHelperEntity.Field13); 
                _dBContext.AddParameters("Field14", salesHelperEntity.Field14);
                // A quote number is stored when the freehand-quote flag is set or the number is
                // not empty. A null number passes the check and is then sent as null.
                _dBContext.AddParameters("OrdFQDocID", (salesHelperEntity.IsSalesFreehandQuotes || salesHelperEntity.SalesFQDocNumber != string.Empty) ? ((object)salesHelperEntity.SalesFQDocNumber ?? DBNull.Value) : DBNull.Value);
                // A null status selection converts to an empty string and is stored as null.
                // Otherwise its StatusTypeCode is sent.
                _dBContext.AddParameters("StatusTypeCode", !string.IsNullOrEmpty(Convert.ToString(salesHelperEntity.SelectedStatusType))
                        ? (object)salesHelperEntity.SelectedStatusType.StatusTypeCode
                        : DBNull.Value);
                _dBContext.AddParameters("CNReasonCode",
                   !string.IsNullOrEmpty(salesHelperEntity.SelectedCreditNote)
                               ? (object)salesHelperEntity.SelectedCreditNote
                               : DBNull.Value);
               
                // The bookmark value counts only when its checkbox is visible; a hidden checkbox
                // always stores false.
                _dBContext.AddParameters("IsBookmark", salesHelperEntity.IsBookmarkChkVisible ? salesHelperEntity.IsBookmarkChecked : false);
                _dBContext.AddParameters("PaidByString", salesHelperEntity.SelectedPayment);
                _dBContext.AddParameters("VATString", salesHelperEntity.VATNoText ?? string.Empty);
                _dBContext.AddParameters("DelMethodCode", !salesHelperEntity.IsDeliveryMethodVisible || string.IsNullOrEmpty(salesHelperEntity.SelectedDeliveryMethod)
                      ? DBNull.Value : (object)salesHelperEntity.SelectedDeliveryMethod);
                // Weights are stored only when document processing is active; otherwise both are
                // 0.
                if (salesHelperEntity.IsActivateProcessingDoc)
                {
                    _dBContext.AddParameters("TotalWeight", salesHelperEntity.TotalWeight);
                    _dBContext.AddParameters("TotalVolWeight", salesHelperEntity.TotalVolWeight);
                }
                else
                {
                    _dBContext.AddParameters("TotalWeight", 0);
                    _dBContext.AddParameters("TotalVolWeight", 0);
                }

                // In a conversion, only DA conversions keep the selected revision number, and all
                // others restart at 1. In a normal save, invoices and credit notes keep it, and
                // other types get 1.
                if (isInvoiceConvert)
                {
                    _dBContext.AddParameters("RevisionNumber",
                                      salesHelperEntity.IsConvertingDA
                                        ? (object)Convert.ToInt16(salesHelperEntity.SelectedRevisionNumber) ?? DBNull.Value
                                        : 1);
                }
                else
                {
                    _dBContext.AddParameters("RevisionNumber",
                      salesHelperEntity.TransactionType == (int)mEnums.PL_SalesTransactionType.Invoice
                            || salesHelperEntity.TransactionType == (int)mEnums.PL_SalesTransactionType.CreditNote
                        ? (object)Convert.ToInt16(salesHelperEntity.SelectedRevisionNumber) ?? DBNull.Value
                        : 1);
                }
               
                if(!string.IsNullOrEmpty(salesHelperEntity.DeliveryLocationSelected))
                {
                    _dBContext.AddParameters("StoreNumber", salesHelperEntity.DeliveryLocationSelected);
                }
                else
                {
                    _dBContext.AddParameters("StoreNumber", DBNull.Value);
                }

                if(!string.IsNullOrEmpty(salesHelperEntity.EDI))
                {
                    _dBContext.AddParameters("EDI", salesHelperEntity.EDI);
                }
                else
                {
                    _dBContext.AddParameters("EDI", DBNull.Value);
                }
                // The stored flag is the inverse of the entity's IsPODRequired.
                _dBContext.AddParameters("IsNoPODRequired", !salesHelperEntity.IsPODRequired);
                _dBContext.AddParameters("IsFromWorkshop", salesHelperEntity.IsWorkshop);

                // Conversions carry the entity's DA accrual type through. Ordinary saves are
                // always marked as a plain invoice.
                if (isInvoiceConvert)
                {
                    _dBContext.AddParameters("SalesAccrualProcess", salesHelperEntity.DAAccrualType);
                }
                else
                {
                    _dBContext.AddParameters("SalesAccrualProcess", (int)mEnums.PL_SalesAccrualProcessing.Invoice);
                }

                // Newsletter and email fields are always stored as null by this insert.
                _dBContext.AddParameters("IsNewsSubscribed", DBNull.Value);
                _dBContext.AddParameters("Email", DBNull.Value);
                _dBContext.AddParameters("LPO", !string.IsNullOrEmpty(salesHelperEntity.LPO) ? (object)salesHelperEntity.LPO : DBNull.Value);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                                                     _dBContext.Parameters.ToArray());
            }
            catch (SqlException exc)
            {
                // 2627 is SQL Server's unique or primary key violation, meaning the document
                // number was already taken. Other SQL errors are rethrown unchanged.
                if (exc.Number == 2627)
                {
                    // All next-number counters are refreshed from the database and copied into the
                    // entity, so its number suggestions reflect the current state.
                    LastIDEntity lastIDEntity = GetNextDocNumbersSales();
                    salesHelperEntity.NextInvoiceNumber = lastIDEntity.InvNumber;
                    salesHelperEntity.NextSONumber = lastIDEntity.SONumber;
                    salesHelperEntity.NextLBNumber = lastIDEntity.LBNumber;
                    salesHelperEntity.NextQuoteNumber = lastIDEntity.QuoteNumber;
                    salesHelperEntity.NextCNNumber = lastIDEntity.CNNumber;
                    salesHelperEntity.NextCRNumber = lastIDEntity.CRNumber;
                    // A new invoice document number is derived from the refreshed entity. The old
                    // number is kept if no result comes back.
                    ArrayList arrayList = CommonFunctions.GetNextDocNumber(salesHelperEntity, 0, (int)mEnums.PL_DocType.Invoices);
                    if (arrayList != null) { salesHelperEntity.DocumentNumber = Convert.ToString(arrayList[0]); }
                    // The rollback flag and new number are set before the exception leaves, so
                    // whoever catches it can roll back and retry with the entity as it is now.
                    salesHelperEntity.IsRollback = true;
                    throw exc;
                }
                else
                {
                    // Any other SQL error, and any non-SQL exception in the catch below, passes up
                    // without changes to the entity.
                    throw exc;
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

     
      
        #endregion
    }
}
