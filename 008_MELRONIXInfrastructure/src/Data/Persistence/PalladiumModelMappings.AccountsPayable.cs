/*
 * Maps the accounts-payable persistence records onto their legacy SQL tables for Entity Framework
 * Core, covering purchase receipts and their lines, purchase-order approvals and approval
 * tracking, purchase orders and their lines, project links for order lines, and invoice dimension
 * values. ConfigureAccountsPayable receives the ModelBuilder while EF Core builds the model, and
 * these settings take effect only if it is called at that point. For each record type it sets the
 * table, the primary key, and the database column name for each mapped property. The table and
 * column names are kept exactly as they appear in the database, so a rename on the database side
 * only needs the matching string changed here.
 */
using MELRONIX.Domain.Persistence.AccountsPayable.Processing;
using Microsoft.EntityFrameworkCore;

namespace MELRONIX.Infrastructure.Data.Persistence
{
    internal static partial class PalladiumModelMappings
    {
        /// <summary>
        /// Each modelBuilder.Entity call configures one record type. Calling Entity for the same
        /// type a second time adds to that type's existing configuration rather than starting it
        /// over, so the order of the blocks does not change the resulting model.
        /// </summary>
        public static void ConfigureAccountsPayable(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<PurchaseReceiptRecord>(entity =>
            {
                // Only three columns are mapped, so queries read only these and updates write only
                // these. Inserts leave every other column of the table to its database default or
                // NULL.
                entity.ToTable("tblOrderDocPG");
                // The receipt is identified by its document id alone, so the change tracker cannot
                // hold two receipt instances with the same id in one context.
                entity.HasKey(x => x.DocumentId);
                entity.Property(x => x.DocumentId).HasColumnName("strOrdPGDocID");
                entity.Property(x => x.IsCleared).HasColumnName("bitCleared");
                entity.Property(x => x.IsForeign).HasColumnName("bitIsForeign");
            });

            modelBuilder.Entity<PurchaseReceiptLineRecord>(entity =>
            {
                entity.ToTable("tblOrderDocPGDT");
                entity.HasKey(x => new { x.DocumentId, x.LineNumber });
                entity.Property(x => x.DocumentId).HasColumnName("strOrdPGDocID");
                entity.Property(x => x.LineNumber).HasColumnName("intLineNo");
                // The stock and buy quantities, together with their GRV remaining counterparts,
                // are separate columns. Nothing in this mapping keeps them consistent with each
                // other.
                entity.Property(x => x.StockQuantityRemaining).HasColumnName("decStockQtyRemain");
                // The local price and the foreign price map to columns whose names differ only by
                // the trailing F. The same pairing recurs on the order header and order lines
                // below.
                entity.Property(x => x.LocalPriceExcludingTax).HasColumnName("decPriceEaExc");
                entity.Property(x => x.ForeignPriceExcludingTax).HasColumnName("decPriceEaExcF");
                entity.Property(x => x.BuyQuantity).HasColumnName("decBuyQty");
                entity.Property(x => x.BuyGrvQuantityRemaining).HasColumnName("decBuyGRVQtyRemain");
                entity.Property(x => x.StockGrvQuantityRemaining).HasColumnName("decStockGRVQtyRemain");
            });

            modelBuilder.Entity<PurchaseApprovalRecord>(entity =>
            {
                entity.ToTable("tblOrdersDocP_POApprovals");
                // The key is document plus approver, so each approver appears at most once per
                // purchase order. Adding the same approver again for the same document is a key
                // clash, not a second row.
                entity.HasKey(x => new { x.DocumentId, x.Approver });
                entity.Property(x => x.DocumentId).HasColumnName("strOrdPDocID");
                entity.Property(x => x.Approver).HasColumnName("strSelectedApproverUserName");
                // The status is stored in a numeric column. Any meaning of its values is decided
                // by the code that reads and writes it, not here.
                entity.Property(x => x.Status).HasColumnName("numPOApprovalStatus");
            });

            modelBuilder.Entity<PurchaseApprovalTrackingRecord>(entity =>
            {
                entity.ToTable("tblPOApprovalTracking");

                entity.HasKey(x => new
                {
                    x.RequestDocumentId,
                    x.PurchaseOrderDocumentId,
                    x.Approver
                });

                entity.HasKey(x => x.PurchaseOrderDocumentId);

                // HasMaxLength(20) records a 20-character limit in the model. EF Core uses this
                // when sizing string parameters and when generating schema.
                entity.Property(x => x.RequestDocumentId)
                    .HasColumnName("strReqQuoteDocID")
                    .HasMaxLength(20)
                    .IsRequired();

                entity.Property(x => x.PurchaseOrderDocumentId)
                    .HasColumnName("strNewPODocID")
                    .HasMaxLength(20)
                    .IsRequired();

                // decimal(18, 2) holds 18 digits with 2 after the point. Totals up to
                // 9,999,999,999,999,999.99 fit, and the database keeps no more than two decimal
                // places.
                entity.Property(x => x.Total)
                    .HasColumnName("decDocTotalIncl")
                    .HasColumnType("decimal(18, 2)")
                    .IsRequired();

                // The usernames allow 50 characters, compared with 20 for the document ids above.
                entity.Property(x => x.Creator)
                    .HasColumnName("strDocCreatorUsername")
                    .HasMaxLength(50)
                    .IsRequired();

                entity.Property(x => x.Approver)
                    .HasColumnName("strApproverUsername")
                    .HasMaxLength(50)
                    .IsRequired();

                // The two dates are required, so the model treats their columns as NOT NULL.
                entity.Property(x => x.DocumentCreationDate)
                    .HasColumnName("dteDocCreationDate")
                    .IsRequired();

                entity.Property(x => x.ApprovalDate)
                    .HasColumnName("dteDateOfApproval")
                    .IsRequired();

                // No maximum length is set for the decline reason, so the model places no length
                // limit on it, unlike the other strings in this entity.
                entity.Property(x => x.DeclineReason)
                    .HasColumnName("strDeclineReasonCodeText")
                    .IsRequired();

                // The show flag uses the bln prefix, whereas the other entities in this mapping
                // use bit prefixes for booleans.
                entity.Property(x => x.ShowStatus)
                    .HasColumnName("blnShowStatus")
                    .IsRequired();
            });

            modelBuilder.Entity<PurchaseOrderRecord>(entity =>
            {
                entity.ToTable("tblOrderDocP");
                // Purchase orders are keyed by OrdPDocId alone. The order lines below repeat the
                // same column name, strOrdPDocID, as the first part of their own key.
                entity.HasKey(x => x.OrdPDocId);

                entity.Property(x => x.OrdPDocId).HasColumnName("strOrdPDocID");
                entity.Property(x => x.SystemDate).HasColumnName("dteSystemDate");
                entity.Property(x => x.JournalDate).HasColumnName("dteJournalDate");
                entity.Property(x => x.Required).HasColumnName("dteRequired");
                entity.Property(x => x.UserName).HasColumnName("strUserName");
                entity.Property(x => x.VendName).HasColumnName("strVendName");
                entity.Property(x => x.ShipTo).HasColumnName("strShipTo");
                // SubTotal, Vat and Total are the local-currency amounts. Their F-suffixed
                // counterparts come further down, next to the Exchange column.
                entity.Property(x => x.SubTotal).HasColumnName("decSubTotal");
                entity.Property(x => x.Vat).HasColumnName("decVAT");
                entity.Property(x => x.Total).HasColumnName("decTotal");
                entity.Property(x => x.Notes).HasColumnName("strNotes");
                entity.Property(x => x.Printed).HasColumnName("bitPrinted");
                entity.Property(x => x.Emailed).HasColumnName("bitEmailed");
                entity.Property(x => x.Cleared).HasColumnName("bitCleared");
                entity.Property(x => x.DocType).HasColumnName("intDocType");
                entity.Property(x => x.BoughtFrom).HasColumnName("strBoughtFrom");
                entity.Property(x => x.Currency).HasColumnName("strCurrency");
                entity.Property(x => x.IsForeign).HasColumnName("bitIsForeign");
                entity.Property(x => x.SubTotalF).HasColumnName("decSubTotalF");
                entity.Property(x => x.VatF).HasColumnName("decVATF");
                entity.Property(x => x.TotalF).HasColumnName("decTotalF");
                // The exchange rate is stored beside both sets of amounts. This mapping does not
                // convert between the local and foreign totals or check them against each other.
                entity.Property(x => x.Exchange).HasColumnName("decExchange");
                entity.Property(x => x.Term).HasColumnName("strTerm");
                entity.Property(x => x.Dept).HasColumnName("intDept");
                // Field1 to Field12 map one-to-one onto strField1 to strField12. Adding another
                // field needs both a new property and a matching line here.
                entity.Property(x => x.Field1).HasColumnName("strField1");
                entity.Property(x => x.Field2).HasColumnName("strField2");
                entity.Property(x => x.Field3).HasColumnName("strField3");
                entity.Property(x => x.Field4).HasColumnName("strField4");
                entity.Property(x => x.Field5).HasColumnName("strField5");
                entity.Property(x => x.Field6).HasColumnName("strField6");
                entity.Property(x => x.Field7).HasColumnName("strField7");
                entity.Property(x => x.Field8).HasColumnName("strField8");
                entity.Property(x => x.Field9).HasColumnName("strField9");
                entity.Property(x => x.Field10).HasColumnName("strField10");
                entity.Property(x => x.Field11).HasColumnName("strField11");
                entity.Property(x => x.Field12).HasColumnName("strField12");
                // The formatted totals are kept as text columns next to the decimal values.
                // Nothing in this mapping keeps the text in step with the numbers.
                entity.Property(x => x.SubFormated).HasColumnName("strSubFormated");
                entity.Property(x => x.VatFormatted).HasColumnName("strVATFormatted");
                entity.Property(x => x.TotFormatted).HasColumnName("strTotFormatted");
                entity.Property(x => x.DiscPerc).HasColumnName("decDiscPerc");
                entity.Property(x => x.DiscAmt).HasColumnName("decDiscAmt");
                entity.Property(x => x.DiscAmtF).HasColumnName("decDiscAmtF");
                entity.Property(x => x.DiscFormatted).HasColumnName("strDiscFormatted");
                // These columns hold the id of a source document together with a flag stored
                // alongside it.
                entity.Property(x => x.OrdFQDocId).HasColumnName("strOrdFQDocID");
                entity.Property(x => x.FqConvert).HasColumnName("bitFQConvert");
                entity.Property(x => x.SoCopy).HasColumnName("bitSOCopy");
                entity.Property(x => x.SoCopyMulti).HasColumnName("bitSOCopyMulti");
                entity.Property(x => x.StatusTypeCode).HasColumnName("strStatusTypeCode");
                entity.Property(x => x.Bookmark).HasColumnName("bitBookmark");
                entity.Property(x => x.AddInfo).HasColumnName("strAddInfo");
                entity.Property(x => x.Reference).HasColumnName("strReference");

                // Marked optional, so the column may hold NULL and the property may be left null
                // when the order is saved.
                entity.Property(x => x.OrdRFQDocId)
                      .HasColumnName("strOrdRFQDocID")
                      .IsRequired(false);

                entity.Property(x => x.RfqConvert).HasColumnName("bitRFQConvert");
                entity.Property(x => x.NetItemWeight).HasColumnName("decNetItemWeight");
                entity.Property(x => x.NetVolumetricWeight).HasColumnName("decNetVolumetricWeight");
                entity.Property(x => x.RevisionNumber).HasColumnName("intRevisionNumber");

                // Buyer name and sales document number are likewise optional. The other string
                // columns of this entity set no nullability here.
                entity.Property(x => x.BuyerName)
                      .HasColumnName("strBuyerName")
                      .IsRequired(false);

                entity.Property(x => x.SalesDocNo)
                      .HasColumnName("strSalesDocNo")
                      .IsRequired(false);
            });

            modelBuilder.Entity<PurchaseOrderLineRecord>(entity =>
            {
                entity.ToTable("tblOrderDocPDT");
                // Order lines are keyed by order id plus line number, the same pattern as the
                // receipt lines above. Line numbers therefore need to be unique only within one
                // order.
                entity.HasKey(x => new { x.OrdPDocId, x.LineNo });

                entity.Property(x => x.OrdPDocId).HasColumnName("strOrdPDocID");
                entity.Property(x => x.LineNo).HasColumnName("intLineNo");
                entity.Property(x => x.PartNumber).HasColumnName("strPartNumber");
                entity.Property(x => x.Location).HasColumnName("strLocation");
                entity.Property(x => x.PartDesc).HasColumnName("strPartDesc");
                entity.Property(x => x.BuyQty).HasColumnName("decBuyQty");
                entity.Property(x => x.BuyQtyRemain).HasColumnName("decBuyQtyRemain");
                entity.Property(x => x.BuyUnit).HasColumnName("strBuyUnit");
                entity.Property(x => x.StockQty).HasColumnName("decStockQty");
                entity.Property(x => x.StockQtyRemain).HasColumnName("decStockQtyRemain");
                entity.Property(x => x.StockUnit).HasColumnName("strStockUnit");
                entity.Property(x => x.Type).HasColumnName("intType");
                // The ex-tax, tax and inc-tax amounts are each kept per unit and per line. The
                // foreign set repeats these with an F suffix further down.
                entity.Property(x => x.PriceEaExc).HasColumnName("decPriceEaExc");
                entity.Property(x => x.LineTotExc).HasColumnName("decLineTotExc");
                entity.Property(x => x.LineTaxAmt).HasColumnName("decLineTaxAmt");
                entity.Property(x => x.TaxCode).HasColumnName("strTaxCode");
                entity.Property(x => x.EaIncTax).HasColumnName("decEaIncTax");
                entity.Property(x => x.TotIncTax).HasColumnName("decTotIncTax");
                entity.Property(x => x.TaxObj).HasColumnName("imgTaxObj");
                entity.Property(x => x.Currency).HasColumnName("strCurrency");
                entity.Property(x => x.IsForeign).HasColumnName("bitIsForeign");
                entity.Property(x => x.PriceEaExcF).HasColumnName("decPriceEaExcF");
                entity.Property(x => x.LineTotExcF).HasColumnName("decLineTotExcF");
                entity.Property(x => x.LineTaxAmtF).HasColumnName("decLineTaxAmtF");
                entity.Property(x => x.EaIncTaxF).HasColumnName("decEaIncTaxF");
                entity.Property(x => x.TotIncTaxF).HasColumnName("decTotIncTaxF");
                // InvField1 to InvField6 and LineField1 to LineField12 are separate groups of
                // free-text columns, each mapped one-to-one by its number.
                entity.Property(x => x.InvField1).HasColumnName("strInvField1");
                entity.Property(x => x.InvField2).HasColumnName("strInvField2");
                entity.Property(x => x.InvField3).HasColumnName("strInvField3");
                entity.Property(x => x.InvField4).HasColumnName("strInvField4");
                entity.Property(x => x.InvField5).HasColumnName("strInvField5");
                entity.Property(x => x.InvField6).HasColumnName("strInvField6");
                entity.Property(x => x.LineField1).HasColumnName("strLineField1");
                entity.Property(x => x.LineField2).HasColumnName("strLineField2");
                entity.Property(x => x.LineField3).HasColumnName("strLineField3");
                entity.Property(x => x.LineField4).HasColumnName("strLineField4");
                entity.Property(x => x.LineField5).HasColumnName("strLineField5");
                entity.Property(x => x.LineField6).HasColumnName("strLineField6");
                entity.Property(x => x.LineField7).HasColumnName("strLineField7");
                entity.Property(x => x.LineField8).HasColumnName("strLineField8");
                entity.Property(x => x.LineField9).HasColumnName("strLineField9");
                entity.Property(x => x.LineField10).HasColumnName("strLineField10");
                entity.Property(x => x.LineField11).HasColumnName("strLineField11");
                entity.Property(x => x.LineField12).HasColumnName("strLineField12");
                // Line discounts are stored as a percentage and as an amount in local and foreign
                // currency, alongside a flag in bitDiscountTax. The mapping leaves it to other
                // code to relate these values.
                entity.Property(x => x.LineDiscPerc).HasColumnName("decLineDiscPerc");
                entity.Property(x => x.LineDiscAmt).HasColumnName("decLineDiscAmt");
                entity.Property(x => x.LineDiscAmtF).HasColumnName("decLineDiscAmtF");
                entity.Property(x => x.DiscountTax).HasColumnName("bitDiscountTax");
                // These columns hold references from an order line to lines of other documents,
                // pairing a document id with an item line number.
                entity.Property(x => x.OrdSODocId).HasColumnName("strOrdSODocID");
                entity.Property(x => x.PartExtendedDesc).HasColumnName("strPartExtendedDesc");
                entity.Property(x => x.ItemWeight).HasColumnName("decItemWeight");
                entity.Property(x => x.VolumetricWeight).HasColumnName("decVolumetricWeight");
                // The uid prefix marks an identifier column, which is mapped here under the
                // TransactionFieldId property.
                entity.Property(x => x.TransactionFieldId).HasColumnName("uidTransactionFieldID");
                entity.Property(x => x.SODocItemLineNo).HasColumnName("intSODocItemLineNo");
                entity.Property(x => x.ProcessJobDocID).HasColumnName("strProcessJobDocID");
                entity.Property(x => x.PJDocItemLineNo).HasColumnName("intPJDocItemLineNo");
            });


            modelBuilder.Entity<PurchaseApprovalTrackingRecord>(entity =>
            {
                entity.ToTable("tblPOApprovalTracking");
            });

            modelBuilder.Entity<PurchaseOrderLineProjRecord>(entity =>
            {
                entity.ToTable("tblOrderDocPDTPrj");
                // The key is the lngID column alone, not order and line number. This means several
                // project and stage rows can refer to the same order line.
                entity.HasKey(x => x.Id);

                entity.Property(x => x.OrderDocumentID).HasColumnName("strOrdPDocID");
                entity.Property(x => x.LineNumber).HasColumnName("intLineNo");
                entity.Property(x => x.ProjectNumber).HasColumnName("strProjNumber");
                entity.Property(x => x.Id).HasColumnName("lngID");
                entity.Property(x => x.Stage).HasColumnName("strStage");
            });

            modelBuilder.Entity<PurchaseInvoiceDimensionRecord>(entity =>
            {
                entity.ToTable("tblInvoiceDocPDimensions");

                entity.HasKey(x => new
                {
                    x.InvoiceDocumentId,
                    x.DocumentLineNumber,
                    x.DimensionLineNumber,
                    x.DimensionColumnNumber
                });

                entity.Property(x => x.InvoiceDocumentId).HasColumnName("strInvPDocID");
                entity.Property(x => x.DocumentLineNumber).HasColumnName("intDocLineNo");
                entity.Property(x => x.DimensionLineNumber).HasColumnName("intDimLineNo");
                entity.Property(x => x.DimensionColumnNumber).HasColumnName("intDimColNo");
                entity.Property(x => x.Value).HasColumnName("decValue");
                // The column heading and the visible and editable flags are stored on every cell
                // row, so each cell carries its own copy of this information.
                entity.Property(x => x.DimensionColumnHeading).HasColumnName("strDimColHeading");
                entity.Property(x => x.Visible).HasColumnName("bitVisible");
                entity.Property(x => x.AllowEditing).HasColumnName("bitAllowEditing");
            });
        }
    }
}
