/*
 * Writes purchase tax history and purchase invoice header records by calling stored procedures
 * through the shared _dBContext. MakeTaxEntry inserts one tax header row under a newly computed
 * TaxID. It then adds the per-line tax details, either in one call with a table-valued parameter
 * on SQL Server or one stored-procedure call per detail line on other providers.
 * InsertInvoiceHeaderRecord maps the PurchasesHelperEntity onto the InsertPurchaseInvoiceHeader
 * parameters, converting foreign-currency amounts with ExchangeValue. Each insert sets
 * ProcedureName, calls CreateParameters, adds its parameters and then executes, so the steps of
 * one insert must not interleave with another on the same context.
 */
using System.Transactions;
using Palladium.Entities.CommonEntity;
using NorreLio.Obberen.Common.Settings;
using NorreLio.Obberen.Common.Tax;
using System.Linq;
using Palladium.Common;
using Palladium.Model;
using System;
using System.Data;
using Palladium.Entities.AccountsPayable;
using System.Data.Entity;
using NorreLio.Obberen.Common;
using Palladium.Common.Enums;
using Palladium.Entities;
using System.Reflection;
using GrapeCity.ActiveReports;
using System.Data.SqlClient;
using Palladium.BusinessService.HelperService;
using MimeKit;
using System.Windows.Forms;
using MailKit.Net.Smtp;
using MailKit.Security;
using MailMessage= MimeKit.MimeMessage;


namespace Palladium.BusinessService.AccountPayable
{
    public partial class PurchasesService : BaseService
    {
        /// <summary>
        /// A function to process make Tax Entry for History
        /// </summary>
        /// <param name="purchasesHelper"></param>
        /// <param name="jourId"></param>        
        public void MakeTaxEntry(PurchasesHelperEntity purchasesHelper, long jourId)
        {
            try
            {
                // When TaxNotSetup is true the method writes nothing at all, neither the tax
                // header nor any detail rows.
                if (!purchasesHelper.TaxNotSetup)
                {
                    decimal subTot = purchasesHelper.SubTotal;
                    decimal totalVat = purchasesHelper.VAT;
                    decimal total = purchasesHelper.Total;

                    // Foreign documents are stored in home currency, and each part is rounded to
                    // two places before Total is rebuilt from the rounded parts. For example,
                    // SubTotal 100.00, VAT 15.00 and ExchangeValue 1.2345 give 123.45 and 18.52
                    // (from 18.5175), so Total is 141.97.
                    if (purchasesHelper.IsForeign)
                    {
                        subTot = Math.Round(purchasesHelper.SubTotal * purchasesHelper.ExchangeValue, 2);
                        totalVat = Math.Round(purchasesHelper.VAT * purchasesHelper.ExchangeValue, 2);
                        total = subTot + totalVat;
                    }

                    long count;

                    // The new TaxID is the table's current maximum lngTaxID plus one, or 1 when
                    // the table is empty. For example, a maximum of 41 gives 42. The same value is
                    // passed as TaxID to every detail row below, which links those rows to this
                    // header.
                    if (_dBContext.Repository<tblTax>().Table().Count() == 0)
                    {
                        count = 1;
                    }
                    else
                    {
                        count = _dBContext.Repository<tblTax>().Table().Max(t => t.lngTaxID);
                        count = count + 1;
                    }

                    _dBContext.ProcedureName = "TaxInsert";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("TaxID", count);
                    _dBContext.AddParameters("SystemDate", System.DateTime.Today);
                    _dBContext.AddParameters("JournalDate", purchasesHelper.JournalDate);
                    _dBContext.AddParameters("UserName", purchasesHelper.UserName);
                    _dBContext.AddParameters("InvOrPayID", purchasesHelper.DocumentNumber);
                    _dBContext.AddParameters("JournalID", jourId);
                    _dBContext.AddParameters("VendCustName", purchasesHelper.VendName);
                    _dBContext.AddParameters("DocNumber", purchasesHelper.DocumentNumber);
                    _dBContext.AddParameters("Amount", subTot);
                    _dBContext.AddParameters("VAT", totalVat);
                    _dBContext.AddParameters("Total", total);
                    _dBContext.AddParameters("Module", TaxModuleEnum.Purchases);
                    _dBContext.AddParameters("Type", TaxModuleEnum.Purchases);
                    // The F columns keep the original foreign-currency figures. A home-currency
                    // document sends 0 for them and an exchange rate of 1.
                    _dBContext.AddParameters("Currency", purchasesHelper.IsForeign ? purchasesHelper.VendorCurrencyCode : purchasesHelper.PL_HomeCurrencyCode);
                    _dBContext.AddParameters("IsForeign",   purchasesHelper.IsForeign);
                    _dBContext.AddParameters("AmountF", purchasesHelper.IsForeign ? purchasesHelper.SubTotal : 0);
                    _dBContext.AddParameters("VATF",  purchasesHelper.IsForeign ? purchasesHelper.VAT : 0);
                    _dBContext.AddParameters("TotalF",  purchasesHelper.IsForeign ? purchasesHelper.Total : 0);                    
                    _dBContext.AddParameters("Exchange", purchasesHelper.IsForeign ? purchasesHelper.ExchangeValue : 1);

                    // Dept is sent as NULL when there is no department, the first entry (index 0)
                    // is selected, or departments are disabled. Otherwise the first four
                    // characters of SelectedDepartment are sent as a string, so that value must be
                    // at least four characters long or Substring throws.
                    _dBContext.AddParameters("Dept", purchasesHelper.SelectedDepartment == null ||
                        purchasesHelper.SelectedDepartmentIndex == 0 || 
                        !purchasesHelper.PL_DepartmentsEnabled ? DBNull.Value : (object)purchasesHelper.SelectedDepartment.Substring(0, 4));


                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                    
                    // Only the SQL Server provider sends all detail lines in one call as a
                    // structured parameter. Other providers take the row-by-row loop in the else
                    // branch.
                    if(_dBContext.ProviderType == Palladium.Model.DBContext.DataProvider.SqlServer)
                    {
                        SqlParameter taxDT = new SqlParameter();
                        taxDT.ParameterName = "TaxDTData";
                        taxDT.SqlDbType = System.Data.SqlDbType.Structured;

                        // The flag becomes true as soon as any purchase line with a TaxObject has
                        // at least one tax detail line. It decides whether detail records are
                        // built or a null table is sent.
                        bool addTaxDTData = false;
                        foreach (PurchasesEntity purchaseLine in purchasesHelper.PurchasesEntities.Where(s => s.TaxObject != null))
                        {
                            var aTaxObject = (clTaxLine)purchaseLine.TaxObject;
                            for (int i = 0; i < aTaxObject.Count; i++)
                            {
                                addTaxDTData = true;
                            }
                        }

                        if (addTaxDTData)
                        {
                            // The records are built from the helper, the journal id and the new
                            // TaxID, so they refer to the header row inserted above.
                            taxDT.Value = CreateSqlDataRecordsForTaxDT(purchasesHelper, jourId, count);
                        }                            
                        else
                            taxDT.Value = null;

                        // TypeName must name the user-defined table type that TaxDTInsert expects
                        // for @TaxDTData.
                        taxDT.TypeName = "TaxDTTableType";

                        // The procedure runs even when no detail lines exist and the parameter
                        // value is null. Save is called only on this SQL Server path.
                        _dBContext.ExecuteWithStoreProcedure("TaxDTInsert @TaxDTData",taxDT);
                        _dBContext.Save();
                    }
                    else
                    {
                        // Without table-valued parameters, every detail line of every taxed
                        // purchase line is inserted with its own TaxDTInsertData call.
                        foreach (PurchasesEntity purchaseLine in purchasesHelper.PurchasesEntities.Where(s => s.TaxObject != null))
                        {
                            // LineNo restarts for each purchase line. The post-increment numbers
                            // that line's detail rows 0, 1, 2 and so on.
                            int taxDTCount = 0;
                            decimal subTotal;
                            decimal totalTax;
                            decimal totalOthTax = 0;

                            var aTaxObject = (clTaxLine)purchaseLine.TaxObject;
                            for (int i = 0; i < aTaxObject.Count; i++)
                            {
                                if (purchasesHelper.TaxNotSetup)
                                {
                                    subTotal = aTaxObject.get_DetailLine(i).ReturnAmountSubjectToTax();
                                    totalTax = aTaxObject.get_DetailLine(i).ReturnTaxAmount();
                                    totalOthTax = ((clTaxLine)purchaseLine.TaxObject).ReturnTotalTax() - aTaxObject.get_DetailLine(i).ReturnTaxAmount();
                                }
                                else
                                {
                                    subTotal = purchaseLine.Amount;
                                    totalTax = purchaseLine.Tax;
                                    totalOthTax = 0;
                                }

                                _dBContext.ProcedureName = "TaxDTInsertData";
                                _dBContext.CreateParameters();
                                _dBContext.AddParameters("TaxID", count);
                                _dBContext.AddParameters("LineNo", taxDTCount++);
                                _dBContext.AddParameters("TaxCode", purchaseLine.TaxCode);
                                _dBContext.AddParameters("DefinitionName", aTaxObject.get_DetailLine(i).DefinitionName);
                                _dBContext.AddParameters("Status", aTaxObject.get_DetailLine(i).Status);
                                _dBContext.AddParameters("Rate", aTaxObject.get_DetailLine(i).Rate);
                                _dBContext.AddParameters("Refundable", aTaxObject.get_DetailLine(i).Refundable);
                                _dBContext.AddParameters("Type", TaxTypeEnum.Sales);
                                // Foreign amounts are multiplied by ExchangeValue without rounding
                                // here, unlike the header figures above.
                                _dBContext.AddParameters("SubTax", purchasesHelper.IsForeign ? subTotal * purchasesHelper.ExchangeValue : subTotal);
                                _dBContext.AddParameters("TaxAmount", purchasesHelper.IsForeign ? totalTax * purchasesHelper.ExchangeValue : totalTax);
                                _dBContext.AddParameters("TotalOthTax", purchasesHelper.IsForeign ? totalOthTax * purchasesHelper.ExchangeValue : totalOthTax);
                                _dBContext.AddParameters("Currency", purchasesHelper.IsForeign ? purchasesHelper.VendorCurrencyCode : purchasesHelper.PL_HomeCurrencyCode);
                                _dBContext.AddParameters("IsForeign", purchasesHelper.IsForeign);
                                _dBContext.AddParameters("SubTaxF", purchasesHelper.IsForeign ? subTotal * purchasesHelper.ExchangeValue : subTotal);
                                _dBContext.AddParameters("TaxAmountF", purchasesHelper.IsForeign ? totalTax * purchasesHelper.ExchangeValue : totalTax);
                                _dBContext.AddParameters("TotalOthTaxF", purchasesHelper.IsForeign ? totalOthTax * purchasesHelper.ExchangeValue : totalOthTax);

                                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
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
        /// A function to process insert Invoice Header Record in db
        /// </summary>
        /// <param name="purchasesHelper"></param>
        
        private void InsertInvoiceHeaderRecord(PurchasesHelperEntity purchasesHelper, InvEntry invEntries, long jourIDGL, bool isInvoiceConvert)
        {
            try
            {
                // Every header column is passed as a named parameter. Optional values are sent as
                // DBNull.Value rather than being left out.
                _dBContext.ProcedureName = "InsertPurchaseInvoiceHeader";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("InvPDocID", purchasesHelper.DocumentNumber);

                // The && operators bind tighter than ||. InvTrackID is NULL when the accrual type
                // is 0 and either the document is not a DN with gRVDocNumber starting with "GR-",
                // or a GV conversion is in progress. In every other case the tracking id from
                // invEntries is used.
                if (purchasesHelper.GRVAccrualType == 0 && !purchasesHelper.DocumentNumber.StartsWith("DN") && !string.IsNullOrEmpty(gRVDocNumber) && gRVDocNumber.StartsWith("GR-") ||
                    purchasesHelper.GRVAccrualType == 0 && purchasesHelper.IsConvertingGV)
                {
                    _dBContext.AddParameters("InvTrackID", DBNull.Value);
                }
                else
                    _dBContext.AddParameters("InvTrackID", (object)invEntries.InvTrackingID ?? DBNull.Value);


                _dBContext.AddParameters("JourID", (object)jourIDGL ?? DBNull.Value);
                _dBContext.AddParameters("SystemDate", System.DateTime.Today);
                _dBContext.AddParameters("JournalDate", purchasesHelper.JournalDate);
                _dBContext.AddParameters("Required", purchasesHelper.Required);
                _dBContext.AddParameters("UserName", purchasesHelper.UserName);

                _dBContext.AddParameters("VendName", purchasesHelper.VendName);
                _dBContext.AddParameters("ShipTo", purchasesHelper.ShipTo);
                _dBContext.AddParameters("VendInvNo", purchasesHelper.VendInvNo);
                _dBContext.AddParameters("Reference", purchasesHelper.Reference ?? string.Empty);

                _dBContext.AddParameters("DiscountPercentage", purchasesHelper.DiscountPercentage);

                // Home-currency documents store the helper's totals as they are.
                if (purchasesHelper.IsForeign == false)
                {
                    _dBContext.AddParameters("SubTotal", purchasesHelper.SubTotal);
                    _dBContext.AddParameters("VAT", purchasesHelper.VAT);
                    _dBContext.AddParameters("Total", purchasesHelper.Total);
                    _dBContext.AddParameters("DiscountAmount", purchasesHelper.DiscountAmount);                    
                }
                else
                {
                    // Foreign documents are converted with ExchangeValue. SubTotal, VAT and
                    // DiscountAmount are rounded to two places, while Total is the unrounded sum
                    // of the converted subtotal, discount and VAT. For example, 100, 10 and 15 at
                    // a rate of 1.5 give 150, 15, 22.5 and a Total of 187.5.
                    decimal subTot = purchasesHelper.SubTotal * purchasesHelper.ExchangeValue;
                    decimal discountTot = purchasesHelper.DiscountAmount * purchasesHelper.ExchangeValue;
                    decimal totalVat = purchasesHelper.VAT * purchasesHelper.ExchangeValue;
                    decimal total = subTot + discountTot + totalVat;

                    _dBContext.AddParameters("SubTotal", Math.Round(subTot, 2));
                    _dBContext.AddParameters("VAT", Math.Round(totalVat, 2));
                    _dBContext.AddParameters("Total", total);
                    _dBContext.AddParameters("DiscountAmount", Math.Round(discountTot, 2));
                }

                // Only a purchase-order conversion records the source order number, and
                // ConvertingDocNumber falls back to NULL.
                if (purchasesHelper.IsConvertingPO)
                {
                    _dBContext.AddParameters("IsFromPO", true);
                    _dBContext.AddParameters("OrdPDocID", (object)purchasesHelper.ConvertingDocNumber ?? DBNull.Value);
                }
                else
                {
                    _dBContext.AddParameters("IsFromPO", false);
                    _dBContext.AddParameters("OrdPDocID", DBNull.Value);
                }

                _dBContext.AddParameters("SourceMOP", purchasesHelper.Source ?? string.Empty);
                _dBContext.AddParameters("IsHistoryTrans", false);
                _dBContext.AddParameters("Notes", purchasesHelper.Notes);
                _dBContext.AddParameters("IsPrinted", false);
                _dBContext.AddParameters("IsEmailed", false);
                _dBContext.AddParameters("PaidBy", 0);
                // The account number is resolved through mSysFunctions.GetAccountNumber only for
                // documents that are not on account and whose payment is not "Split Payment"
                // (compared case-insensitively). All other documents store an empty string.
                _dBContext.AddParameters("Account", (!purchasesHelper.IsOnAccount && string.Compare(purchasesHelper.SelectedPayment, "Split Payment", true) != 0)
                    ? ((object)NorreLio.Obberen.Common.Settings.mSysFunctions.GetAccountNumber(purchasesHelper.AccountNumber) ?? DBNull.Value)
                    : string.Empty);
                // Convert.ToString turns a null buyer into an empty string. Because ||
                // short-circuits, BuyerName is never read from a null buyer, and NULL is stored
                // when either the buyer or the name is missing.
                _dBContext.AddParameters("BuyerName",
                    string.IsNullOrEmpty(Convert.ToString(purchasesHelper.SelectedBuyer)) || string.IsNullOrEmpty(Convert.ToString(purchasesHelper.SelectedBuyer.BuyerName))
                        ? DBNull.Value :
                        (object)purchasesHelper.SelectedBuyer.BuyerName);
                _dBContext.AddParameters("AddInfo", purchasesHelper.AdditionalInfo);
                // Mirrors the amounts block above. Home documents store zeroed F columns and a
                // rate of 1, while foreign documents store the original-currency amounts and their
                // exchange rate.
                if (purchasesHelper.IsForeign == false)
                {
                    _dBContext.AddParameters("Currency", purchasesHelper.PL_HomeCurrencyCode);
                    _dBContext.AddParameters("SubTotalF", 0);
                    _dBContext.AddParameters("DiscountAmountF", 0);
                    _dBContext.AddParameters("VATF", 0);
                    _dBContext.AddParameters("TotalF", 0);
                    _dBContext.AddParameters("Exchange", 1);
                }
                else
                {
                    _dBContext.AddParameters("Currency", purchasesHelper.VendorCurrencyCode);
                    _dBContext.AddParameters("SubTotalF", purchasesHelper.SubTotal);
                    _dBContext.AddParameters("DiscountAmountF", purchasesHelper.DiscountAmount);
                    _dBContext.AddParameters("VATF", purchasesHelper.VAT);
                    _dBContext.AddParameters("TotalF", purchasesHelper.Total);
                    _dBContext.AddParameters("Exchange", purchasesHelper.ExchangeValue);
                }
                _dBContext.AddParameters("IsForeign", purchasesHelper.IsForeign);

                _dBContext.AddParameters("Term", purchasesHelper.Term);

                // Unlike MakeTaxEntry, which sends the department as text, this converts the first
                // four characters to Int16. That prefix must therefore be numeric, or
                // Convert.ToInt16 throws FormatException.
                _dBContext.AddParameters("Dept",
                    purchasesHelper.SelectedDepartmentIndex == 0 ||
                    string.IsNullOrEmpty(purchasesHelper.SelectedDepartment) ||
                    !purchasesHelper.PL_DepartmentsEnabled
                        ? DBNull.Value
                        : (object)Convert.ToInt16(purchasesHelper.SelectedDepartment.Substring(0, 4)));

                _dBContext.AddParameters("Field1", purchasesHelper.Field1);
                _dBContext.AddParameters("Field2", purchasesHelper.Field2);
                _dBContext.AddParameters("Field3", purchasesHelper.Field3);
                _dBContext.AddParameters("Field4", purchasesHelper.Field4);
                _dBContext.AddParameters("Field5", purchasesHelper.Field5);
                _dBContext.AddParameters("Field6", purchasesHelper.Field6);
                _dBContext.AddParameters("Field7", purchasesHelper.Field7);
                _dBContext.AddParameters("Field8", purchasesHelper.Field8);
                _dBContext.AddParameters("Field9", purchasesHelper.Field9);
                _dBContext.AddParameters("Field10", purchasesHelper.Field10);
                _dBContext.AddParameters("Field11", purchasesHelper.Field11);
                _dBContext.AddParameters("Field12", purchasesHelper.Field12);
                _dBContext.AddParameters("SubFormatted", purchasesHelper.SubFormatted);
                _dBContext.AddParameters("DiscountFormatted", purchasesHelper.DiscountFormatted);
                _dBContext.AddParameters("VATFormatted", purchasesHelper.VATFormatted);
                _dBContext.AddParameters("TotalFormatted", purchasesHelper.TotalFormatted);
                // The freehand-quote link is written when the flag is set or any SalesFQDocNumber
                // other than the empty string is present.
                if (purchasesHelper.IsSalesFreehandQuotes || purchasesHelper.SalesFQDocNumber != string.Empty)
                {
                    _dBContext.AddParameters("OrdFQDocID", purchasesHelper.SalesFQDocNumber);
                    _dBContext.AddParameters("IsFQConvert", true);
                }
                else
                {
                    _dBContext.AddParameters("OrdFQDocID", DBNull.Value);
                    _dBContext.AddParameters("IsFQConvert", false);
                }
                _dBContext.AddParameters("IsSOCopy", purchasesHelper.IsPurchaseOrderCopy);
                _dBContext.AddParameters("IsSOCopyMulti", purchasesHelper.IsPurchaseOrderCopyMulti);
                // StatusTypeCode is NULL when no status type is selected.
                _dBContext.AddParameters("StatusTypeCode", !string.IsNullOrEmpty(Convert.ToString(purchasesHelper.SelectedStatusType)) ? (object)purchasesHelper.SelectedStatusType.StatusTypeCode : DBNull.Value);
                // When the bookmark checkbox is visible its checked state is stored. Otherwise the
                // visibility value itself, false, is stored.
                _dBContext.AddParameters("IsBookmark", purchasesHelper.IsBookmarkChkVisible == true ? purchasesHelper.IsBookmarkChecked : purchasesHelper.IsBookmarkChkVisible);
                _dBContext.AddParameters("PaidByString", purchasesHelper.SelectedPayment);

                // Weights are stored only when processing documents are active, and as 0
                // otherwise.
                if (purchasesHelper.IsActivateProcessingDoc)
                {
                    _dBContext.AddParameters("NetWeight", purchasesHelper.TotalWeight);
                    _dBContext.AddParameters("NetVolWeight", purchasesHelper.TotalVolWeight);
                }
                else
                {
                    _dBContext.AddParameters("NetWeight", 0);
                    _dBContext.AddParameters("NetVolWeight", 0);
                }
                

                // For conversions, the selected revision number is used for invoices, returns and
                // GV conversions. Otherwise an invoice or goods-receiving document uses it, and
                // every other type gets revision 1.
                if (isInvoiceConvert)
                {
                    _dBContext.AddParameters("RevisionNumber", 
                        ((purchasesHelper.TransactionType == (int)APPurchaseType.PurchaseInvoice || 
                        purchasesHelper.TransactionType == (int)APPurchaseType.PurchaseReturns || 
                        purchasesHelper.IsConvertingGV) ? (object)Convert.ToInt16(purchasesHelper.SelectedRevisionNumber) ?? DBNull.Value : 1));
                }
                else
                {
                    _dBContext.AddParameters("RevisionNumber", purchasesHelper.TransactionType == (int)APPurchaseType.PurchaseInvoice 
                        || purchasesHelper.TransactionType == (int)APPurchaseType.GoodsReceiving ? (object)Convert.ToInt16(purchasesHelper.SelectedRevisionNumber) ?? DBNull.Value : 1);
                }

                _dBContext.AddParameters("AccrualProcess", purchasesHelper.GRVAccrualType);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (SqlException sqlEx)
            {
                // SQL Server error 2627 is a PRIMARY KEY or UNIQUE constraint violation, meaning
                // the document number is already taken. Any other SqlException is rethrown
                // unchanged.
                if (sqlEx.Number == 2627)
                {
                    // All four counters advance, whichever document type failed, so each next
                    // number moves on by one.
                    purchasesHelper.NextPINumber = purchasesHelper.NextPINumber + 1;
                    purchasesHelper.NextPONumber = purchasesHelper.NextPONumber + 1;
                    purchasesHelper.NextDNNumber = purchasesHelper.NextDNNumber + 1;
                    purchasesHelper.NextRQNumber = purchasesHelper.NextRQNumber + 1;

                    DocNumberHelperEntity docNoHelper = new DocNumberHelperEntity();
                    docNoHelper.purchasesHelper = purchasesHelper;
                    docNoHelper.TransactionType = purchasesHelper.TransactionType;

                    string noDoc = "";

                    // The prefix of the failed number selects which counter feeds
                    // GetNextDocNumber, and the old number is passed along with it.
                    if (purchasesHelper.DocumentNumber.StartsWith("PI"))
                    {
                        noDoc = GetNextDocNumber(purchasesHelper.NextPINumber, 0, purchasesHelper.DocumentNumber);
                    }
                    else if (purchasesHelper.DocumentNumber.StartsWith("PO"))
                    {
                        noDoc = GetNextDocNumber(purchasesHelper.NextPONumber, 0, purchasesHelper.DocumentNumber);
                    }
                    else if (purchasesHelper.DocumentNumber.StartsWith("DN"))
                    {
                        noDoc = GetNextDocNumber(purchasesHelper.NextDNNumber, 0, purchasesHelper.DocumentNumber);
                    }
                    else if (purchasesHelper.DocumentNumber.StartsWith("RQ"))
                    {
                        noDoc = GetNextDocNumber(purchasesHelper.NextRQNumber, 0, purchasesHelper.DocumentNumber);
                    }

                    // Any non-null result replaces DocumentNumber. If no prefix matched, noDoc is
                    // still the empty string it started as and is assigned as well.
                    if (noDoc != null)
                    {
                        purchasesHelper.DocumentNumber = noDoc;
                    }


                    // The helper is marked for rollback and left holding the new number before the
                    // original exception is rethrown to the caller.
                    purchasesHelper.IsRollBack = true;
                    throw sqlEx;
                }
                throw sqlEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }

}
