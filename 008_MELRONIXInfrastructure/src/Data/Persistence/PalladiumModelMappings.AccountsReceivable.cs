/*
 * Maps two accounts-receivable entity types onto existing tables for EF Core: sales order headers
 * go to tblOrderDoc and sales invoice headers to tblInvoiceDoc. A single entry point receives the
 * ModelBuilder and applies both mappings in turn. Each mapping sets a table, a single-column
 * primary key and an explicit column name for every mapped property. The order mapping stops at
 * names and leaves lengths, store types and nullability to EF Core conventions, while the invoice
 * mapping also fixes maximum lengths, store types such as money and decimal(20,6), and which
 * columns are required. No relationships between the two entities are configured.
 */
using System;
using Microsoft.EntityFrameworkCore;
using MELRONIX.Domain.Persistence.AccountsReceivable.Processing;

namespace MELRONIX.Infrastructure.Data.Persistence
{
    internal static partial class PalladiumModelMappings
    {
        /// <summary>
        /// Takes effect only while the model is being built, for example inside OnModelCreating,
        /// because EF Core caches the finished model for the context type. Calling it twice does no
        /// harm, since Entity&lt;T&gt; returns the same entity configuration and each setting is
        /// simply applied again with the same value.
        /// </summary>
        public static void ConfigureAccountsReceivable(ModelBuilder modelBuilder)
        {
            // Sales Order header mapping
            modelBuilder.Entity<SalesOrderRecord>(entity =>
            {
                // No schema is given, so the model's default schema applies. The key declared
                // below is DocumentNumber, which EF Core uses for change tracking and in the WHERE
                // clause of updates and deletes. Two tracked SalesOrderRecord instances with the
                // same DocumentNumber in one context raise an error, and changing the key of a
                // tracked instance is rejected.
                entity.ToTable("tblOrderDoc");

                // Primary key
                entity.HasKey(x => x.DocumentNumber);

                // Scalar columns
                entity.Property(x => x.DocumentNumber)
                      .HasColumnName("strOrdDocID");

                // No store type, length or required flag is given for any order column, so the CLR
                // property type decides nullability: non-nullable value types map as required
                // columns and nullable types as optional ones.
                entity.Property(x => x.DocType)
                      .HasColumnName("intDocType");

                entity.Property(x => x.SystemDate)
                      .HasColumnName("dteSystemDate");

                entity.Property(x => x.JournalDate)
                      .HasColumnName("dteJournalDate");

                entity.Property(x => x.RequiredDate)
                      .HasColumnName("dteRequired");

                entity.Property(x => x.UserName)
                      .HasColumnName("strUserName");

                entity.Property(x => x.CustomerName)
                      .HasColumnName("strCustName");

                entity.Property(x => x.SoldTo)
                      .HasColumnName("strSoldTo");

                entity.Property(x => x.ShipTo)
                      .HasColumnName("strShipTo");

                entity.Property(x => x.Reference)
                      .HasColumnName("strReference");

                // The amount columns here carry no HasColumnType. If these properties are decimal,
                // EF Core falls back to its default decimal mapping and logs a warning when the
                // model is built. The invoice mapping below sets money for the same column names
                // instead.
                entity.Property(x => x.SubTotal)
                      .HasColumnName("decSubTotal");

                entity.Property(x => x.Vat)
                      .HasColumnName("decVAT");

                entity.Property(x => x.Total)
                      .HasColumnName("decTotal");

                entity.Property(x => x.Notes)
                      .HasColumnName("strNotes");

                entity.Property(x => x.Printed)
                      .HasColumnName("bitPrinted");

                entity.Property(x => x.Emailed)
                      .HasColumnName("bitEmailed");

                entity.Property(x => x.Cleared)
                      .HasColumnName("bitCleared");

                entity.Property(x => x.SalesPerson)
                      .HasColumnName("strSalesName");

                entity.Property(x => x.AdditionalInformation)
                      .HasColumnName("strAddInfo");

                entity.Property(x => x.Currency)
                      .HasColumnName("strCurrency");

                entity.Property(x => x.IsForeign)
                      .HasColumnName("bitIsForeign");

                // Names here end in F, while the invoice mapping uses Foreign for the same
                // columns, for example SubTotalF against SubTotalForeign. Code that copies values
                // between the two records therefore cannot rely on matching property names.
                entity.Property(x => x.SubTotalF)
                      .HasColumnName("decSubTotalF");

                entity.Property(x => x.VatF)
                      .HasColumnName("decVATF");

                entity.Property(x => x.TotalF)
                      .HasColumnName("decTotalF");

                entity.Property(x => x.Exchange)
                      .HasColumnName("decExchange");

                entity.Property(x => x.Term)
                      .HasColumnName("strTerm");

                entity.Property(x => x.Department)
                      .HasColumnName("intDept");

                // Field1 to Field12 map one-to-one onto strField1 to strField12. The length is
                // left open here, unlike the 100-character cap the invoice mapping places on the
                // same column names.
                entity.Property(x => x.Field1)
                      .HasColumnName("strField1");

                entity.Property(x => x.Field2)
                      .HasColumnName("strField2");

                entity.Property(x => x.Field3)
                      .HasColumnName("strField3");

                entity.Property(x => x.Field4)
                      .HasColumnName("strField4");

                entity.Property(x => x.Field5)
                      .HasColumnName("strField5");

                entity.Property(x => x.Field6)
                      .HasColumnName("strField6");

                entity.Property(x => x.Field7)
                      .HasColumnName("strField7");

                entity.Property(x => x.Field8)
                      .HasColumnName("strField8");

                entity.Property(x => x.Field9)
                      .HasColumnName("strField9");

                entity.Property(x => x.Field10)
                      .HasColumnName("strField10");

                entity.Property(x => x.Field11)
                      .HasColumnName("strField11");

                entity.Property(x => x.Field12)
                      .HasColumnName("strField12");

                entity.Property(x => x.SubFormated)
               
                      .HasColumnName("strSubFormated");

                entity.Property(x => x.VatFormatted)
                      .HasColumnName("strVATFormatted");

                entity.Property(x => x.TotFormatted)
                      .HasColumnName("strTotFormatted");

                entity.Property(x => x.Field13)
                      .HasColumnName("dteField13");

                entity.Property(x => x.Field14)
                      .HasColumnName("dteField14");

                entity.Property(x => x.DiscountPercentage)
                      .HasColumnName("decDiscPerc");

                entity.Property(x => x.DiscountAmount)
                      .HasColumnName("decDiscAmt");

                entity.Property(x => x.DiscountAmountF)
                      .HasColumnName("decDiscAmtF");

                entity.Property(x => x.DiscountFormatted)
                      .HasColumnName("strDiscFormatted");

                // This order column and the invoice's OrderForeignCurrencyDocumentNumber share the
                // name strOrdFQDocID, each in its own table. Nothing in this mapping links them.
                entity.Property(x => x.FreehandQuoteDocumentId)
                      .HasColumnName("strOrdFQDocID");

                entity.Property(x => x.StatusTypeCode)
                      .HasColumnName("strStatusTypeCode");

                entity.Property(x => x.Bookmark)
                      .HasColumnName("bitBookmark");

                entity.Property(x => x.CreditNoteReasonCode)
                      .HasColumnName("strCNReasonCode");

                entity.Property(x => x.IsRepair)
                      .HasColumnName("bitIsRepair");

                entity.Property(x => x.DeliveryMethodCode)
                      .HasColumnName("strDelMethodCode");

                entity.Property(x => x.TotalWeight)
                      .HasColumnName("decTotalWeight");

                entity.Property(x => x.TotalVolWeight)
                      .HasColumnName("decTotalVolWeight");

                entity.Property(x => x.SOReasonCode)

                      .HasColumnName("strSOReasonCode");

                entity.Property(x => x.DeliveryCost)
                      .HasColumnName("decDeliveryCost");

                entity.Property(x => x.DeliveryCostF)
                      .HasColumnName("decDeliveryCostF");

                entity.Property(x => x.DeliveryCostFormatted)
                      .HasColumnName("strDeliveryCostFormatted");

                entity.Property(x => x.ShipmentsAuditTrail)
                      .HasColumnName("bitShipmentsAuditTrail");

                entity.Property(x => x.RevisionNumber)
                      .HasColumnName("intRevisionNumber");

                entity.Property(x => x.IsLayby)
                      .HasColumnName("bitIsLayby");

                entity.Property(x => x.StoreNumber)
                      .HasColumnName("strStoreNumber");

                entity.Property(x => x.EDI)
                      .HasColumnName("strEDI");

                // CustomerSignature is the only column in this mapping named without a type
                // prefix, so it has to be spelled exactly as it stands here.
                entity.Property(x => x.CustomerSignature)
                      .HasColumnName("CustomerSignature");

                entity.Property(x => x.IsFromWorkshop)
                      .HasColumnName("bitIsFromWorkshop");

                entity.Property(x => x.NewsSubscribed)
                      .HasColumnName("bitNewsSubscribed");

                entity.Property(x => x.Email)
                      .HasColumnName("strEmail");

                entity.Property(x => x.DocumentSignature)
                      .HasColumnName("varDocumentSignature");

                entity.Property(x => x.SessionId)
                      .HasColumnName("uidSessionID");

                entity.Property(x => x.RowUpdated)
                      .HasColumnName("dteRowUpdated");

                // Any column of tblOrderDoc without a mapped property is neither selected nor
                // written, so inserts leave it to the database's default.
                entity.Property(x => x.OriginalDocumentId)

                      .HasColumnName("strOrigDocID");
            });


            // Besides names, the invoice mapping gives lengths, store types and required flags. EF
            // Core uses these to size parameters, shape migrations and handle nulls in queries. It
            // does not check string lengths itself before saving, so an overlong value only fails
            // when the database rejects it.
            modelBuilder.Entity<SalesInvoiceRecord>(entity =>
            {
                entity.ToTable("tblInvoiceDoc");

                // InvoiceDocumentNumber – PK / unique business id, nvarchar(50)
                entity.HasKey(x => x.InvoiceDocumentNumber);

                // InvoiceDocumentNumber is both the key and a required string of at most 50
                // characters. As with the order key, EF Core tracks instances by this value and
                // refuses two tracked invoices that share it.
                entity.Property(x => x.InvoiceDocumentNumber)
                      .HasColumnName("strInvDocID")
                      .HasMaxLength(50)
                      .IsRequired();

                // InvoiceTrackingID – bigint NULL
                entity.Property(x => x.InvoiceTrackingID)
                      .HasColumnName("lngInvTrackID");

                // JournalID – bigint NULL
                entity.Property(x => x.JournalID)
                      .HasColumnName("lngJourID");

                // SystemDate
                entity.Property(x => x.SystemDate)
                      .HasColumnName("dteSystemDate")
                      .IsRequired();

                // JournalDate
                entity.Property(x => x.JournalDate)
                      .HasColumnName("dteJournalDate")
                      .IsRequired();

                // RequiredDate
                entity.Property(x => x.RequiredDate)
                      .HasColumnName("dteRequired")
                      .IsRequired();

                // UserName – nvarchar(20) NOT NULL
                entity.Property(x => x.UserName)
                      .HasColumnName("strUserName")
                      .HasMaxLength(20)
                      .IsRequired();

                // CustomerName – nvarchar(50) NULL
                entity.Property(x => x.CustomerName)
                      .HasColumnName("strCustName")
                      .HasMaxLength(50)
                      .IsRequired(false);

                // SoldTo / ShipTo / Reference – nvarchar NOT NULL
                entity.Property(x => x.SoldTo)
                      .HasColumnName("strSoldTo")
                      .HasMaxLength(500)
                      .IsRequired();

                // IsRequired() on a string marks the column NOT NULL in the model, so ShipTo, like
                // SoldTo and Reference, needs a non-null value, even if only an empty string,
                // before the row can be saved.
                entity.Property(x => x.ShipTo)
                      .HasColumnName("strShipTo")
                      .HasMaxLength(500)
                      .IsRequired();

                entity.Property(x => x.Reference)
                      .HasColumnName("strReference")
                      .HasMaxLength(50)
                      .IsRequired();

                // Local amounts
                entity.Property(x => x.SubTotal)
                      .HasColumnName("decSubTotal")
                      .HasColumnType("money")
                      .IsRequired();

                // The money store type keeps four decimal places, so an amount such as 15.12347 is
                // stored and read back as 15.1235. Any calculation that needs more precision has
                // to be finished before the value is assigned.
                entity.Property(x => x.VAT)
                      .HasColumnName("decVAT")
                      .HasColumnType("money")
                      .IsRequired();

                entity.Property(x => x.Total)
                      .HasColumnName("decTotal")
                      .HasColumnType("money")
                      .IsRequired();

                // Flags / metadata
                entity.Property(x => x.IsFromSalesOrder)
                      .HasColumnName("bitFromSO")
                      .IsRequired();

                // OrderDocumentNumber reuses strOrdDocID, the name of the order table's key
                // column, but no relationship is configured. EF Core treats it as a plain optional
                // string: there is no navigation, EF checks no foreign key, and deleting an order
                // does nothing to invoices.
                entity.Property(x => x.OrderDocumentNumber)
                      .HasColumnName("strOrdDocID")
                      .HasMaxLength(50)
                      .IsRequired(false);

                entity.Property(x => x.IsHistoryTransaction)
                      .HasColumnName("bitHistoryTrans")
                      .IsRequired();

                // Notes is required but has no HasMaxLength, so the model puts no length limit on
                // it.
                entity.Property(x => x.Notes)
                      .HasColumnName("strNotes")
                      .IsRequired();

                entity.Property(x => x.IsPrinted)
                      .HasColumnName("bitPrinted")
                      .IsRequired();

                entity.Property(x => x.IsEmailed)
                      .HasColumnName("bitEmailed")
                      .IsRequired();

                // PaidBy (intPaidBy) and PaidByName (strPaidBy) are separate columns, and nothing
                // in this mapping keeps them in step when one changes.
                entity.Property(x => x.PaidBy)
                      .HasColumnName("intPaidBy")
                      .IsRequired();

                entity.Property(x => x.Account)
                      .HasColumnName("intAccount")
                      .HasMaxLength(30)
                      .IsRequired(false);

                entity.Property(x => x.SalesName)
                      .HasColumnName("strSalesName")
                      .HasMaxLength(50)
                      .IsRequired(false);

                entity.Property(x => x.AdditionalInformation)
                      .HasColumnName("strAddInfo")
                      .HasMaxLength(50)
                      .IsRequired();

                entity.Property(x => x.IsReserved)
                      .HasColumnName("bitReserved")
                      .IsRequired();

                // Currency is required and capped at three characters. EF Core neither trims nor
                // checks a longer value, so the overflow shows up only at the database.
                entity.Property(x => x.Currency)
                      .HasColumnName("strCurrency")
                      .HasMaxLength(3)
                      .IsRequired();

                entity.Property(x => x.IsForeign)
                      .HasColumnName("bitIsForeign")
                      .IsRequired();

                // For non-nullable value types IsRequired() changes nothing, because they are
                // required already. On a nullable property it would make the column NOT NULL in
                // the model.
                entity.Property(x => x.SubTotalForeign)
                      .HasColumnName("decSubTotalF")
                      .HasColumnType("money")
                      .IsRequired();

                entity.Property(x => x.VATForeign)
                      .HasColumnName("decVATF")
                      .HasColumnType("money")
                      .IsRequired();

                entity.Property(x => x.TotalForeign)
                      .HasColumnName("decTotalF")
                      .HasColumnType("money")
                      .IsRequired();

                // decimal(20,6) allows 14 digits before the point and 6 after it. A rate such as
                // 18.1234567 is therefore stored as 18.123457, and any value of 10^14 or more
                // cannot be saved.
                entity.Property(x => x.ExchangeRate)
                      .HasColumnName("decExchange")
                      .HasColumnType("decimal(20,6)")
                      .IsRequired();

                entity.Property(x => x.Term)
                      .HasColumnName("strTerm")
                      .HasMaxLength(50)
                      .IsRequired();

                // IsRequired(false) only works on a nullable CLR type. If Department were a plain
                // int, EF Core would throw while building the model, so its type has to stay
                // nullable.
                entity.Property(x => x.Department)
                      .HasColumnName("intDept")
                      .IsRequired(false);

                // Each of Field1 to Field12 is required and capped at 100 characters, so an unused
                // field still needs a non-null value, such as an empty string, for the invoice to
                // save.
                entity.Property(x => x.Field1)
                      .HasColumnName("strField1")
                      .HasMaxLength(100)
                      .IsRequired();

                entity.Property(x => x.Field2)
                      .HasColumnName("strField2")
                      .HasMaxLength(100)
                      .IsRequired();

                entity.Property(x => x.Field3)
                      .HasColumnName("strField3")
                      .HasMaxLength(100)
                      .IsRequired();

                entity.Property(x => x.Field4)
                      .HasColumnName("strField4")
                      .HasMaxLength(100)
                      .IsRequired();

                entity.Property(x => x.Field5)
                      .HasColumnName("strField5")
                      .HasMaxLength(100)
                      .IsRequired();

                entity.Property(x => x.Field6)
                      .HasColumnName("strField6")
                      .HasMaxLength(100)
                      .IsRequired();

                entity.Property(x => x.Field7)
                      .HasColumnName("strField7")
                      .HasMaxLength(100)
                      .IsRequired();

                entity.Property(x => x.Field8)
                      .HasColumnName("strField8")
                      .HasMaxLength(100)
                      .IsRequired();

                entity.Property(x => x.Field9)
                      .HasColumnName("strField9")
                      .HasMaxLength(100)
                      .IsRequired();

                entity.Property(x => x.Field10)
                      .HasColumnName("strField10")
                      .HasMaxLength(100)
                      .IsRequired();

                entity.Property(x => x.Field11)
                      .HasColumnName("strField11")
                      .HasMaxLength(100)
                      .IsRequired();

                entity.Property(x => x.Field12)
                      .HasColumnName("strField12")
                      .HasMaxLength(100)
                      .IsRequired();

                // Formatted fields – nvarchar(50) NOT NULL
                entity.Property(x => x.SubTotalFormatted)
                      .HasColumnName("strSubFormated")
                      .HasMaxLength(50)
                      .IsRequired();

                entity.Property(x => x.VATFormatted)
                      .HasColumnName("strVATFormatted")
                      .HasMaxLength(50)
                      .IsRequired();

                entity.Property(x => x.TotalFormatted)
                      .HasColumnName("strTotFormatted")
                      .HasMaxLength(50)
                      .IsRequired();

                // Extra dates
                entity.Property(x => x.Field13)
                      .HasColumnName("dteField13")
                      .IsRequired();

                entity.Property(x => x.Field14)
                      .HasColumnName("dteField14")
                      .IsRequired();

                // Discounts / flags
                entity.Property(x => x.DiscountPercentage)
                      .HasColumnName("decDiscPerc")
                      .HasColumnType("money")
                      .IsRequired();

                entity.Property(x => x.DiscountAmount)
                      .HasColumnName("decDiscAmt")
                      .HasColumnType("money")
                      .IsRequired();

                entity.Property(x => x.DiscountAmountForeign)
                      .HasColumnName("decDiscAmtF")
                      .HasColumnType("money")
                      .IsRequired();

                entity.Property(x => x.DiscountFormatted)
                      .HasColumnName("strDiscFormatted")
                      .HasMaxLength(50)
                      .IsRequired();

                entity.Property(x => x.OrderForeignCurrencyDocumentNumber)
                      .HasColumnName("strOrdFQDocID")
                      .HasMaxLength(50)
                      .IsRequired(false);

                entity.Property(x => x.StatusTypeCode)
                      .HasColumnName("strStatusTypeCode")
                      .HasMaxLength(20)
                      .IsRequired(false);

                entity.Property(x => x.CreditNoteReasonCode)
                      .HasColumnName("strCNReasonCode")
                      .HasMaxLength(20)
                      .IsRequired(false);

                entity.Property(x => x.IsBookmarked)
                      .HasColumnName("bitBookmark")
                      .IsRequired();

                // SystemDateTime (dteSystemDateTime) is a separate required column from SystemDate
                // (dteSystemDate), and this mapping does not derive one from the other.
                entity.Property(x => x.SystemDateTime)
                      .HasColumnName("dteSystemDateTime")
                      .IsRequired();

                entity.Property(x => x.PaidByName)
                      .HasColumnName("strPaidBy")
                      .HasMaxLength(20)
                      .IsRequired();

                entity.Property(x => x.SentDocument)
                      .HasColumnName("intSentDoc")
                      .IsRequired();

                entity.Property(x => x.VATNumber)
                      .HasColumnName("strVAT")
                      .HasMaxLength(50)
                      .IsRequired();

                entity.Property(x => x.DeliveryMethodCode)
                      .HasColumnName("strDelMethodCode")
                      .HasMaxLength(50)
                      .IsRequired(false);

                // The weights also use the money store type, so they are rounded to four decimal
                // places in the same way as the amounts.
                entity.Property(x => x.TotalWeight)
                      .HasColumnName("decTotalWeight")
                      .HasColumnType("money")
                      .IsRequired();

                entity.Property(x => x.TotalVolumeWeight)
                      .HasColumnName("decTotalVolWeight")
                      .HasColumnType("money")
                      .IsRequired();

                entity.Property(x => x.DeliveryCost)
                      .HasColumnName("decDeliveryCost")
                      .HasColumnType("money")
                      .IsRequired();

                entity.Property(x => x.DeliveryCostForeign)
                      .HasColumnName("decDeliveryCostF")
                      .HasColumnType("money")
                      .IsRequired();

                entity.Property(x => x.DeliveryCostFormatted)
                      .HasColumnName("strDeliveryCostFormatted")
                      .HasMaxLength(50)
                      .IsRequired(false);

                entity.Property(x => x.HasShipmentsAuditTrail)
                      .HasColumnName("bitShipmentsAuditTrail")
                      .IsRequired();

                // RevisionNumber is optional here, so its property must be nullable for the same
                // reason as Department. The order mapping sets no such flag for its
                // RevisionNumber.
                entity.Property(x => x.RevisionNumber)
                      .HasColumnName("intRevisionNumber")
                      .IsRequired(false);

                entity.Property(x => x.StoreNumber)
                      .HasColumnName("strStoreNumber")
                      .HasMaxLength(50)
                      .IsRequired(false);

                entity.Property(x => x.EDINumber)
                      .HasColumnName("strEDI")
                      .HasMaxLength(50)
                      .IsRequired(false);

                entity.Property(x => x.IsPODNotRequired)
                      .HasColumnName("bitNoPODRequired")
                      .IsRequired();

                entity.Property(x => x.SalesAccrualProcess)
                      .HasColumnName("intSalesAccrualProcess")
                      .IsRequired();

                entity.Property(x => x.IsFromWorkshop)
                      .HasColumnName("bitIsFromWorkshop")
                      .IsRequired();

                // IsNewsSubscribed is optional, so its property must be a nullable bool and the
                // column holds true, false or null.
                entity.Property(x => x.IsNewsSubscribed)
                      .HasColumnName("bitNewsSubscribed")
                      .IsRequired(false);

                entity.Property(x => x.Email)
                      .HasColumnName("strEmail")
                      .HasMaxLength(100)
                      .IsRequired(false);

                entity.Property(x => x.DocumentSourceModules)
                      .HasColumnName("intDocumentSourceModules")
                      .IsRequired(false);

                // LPO is the last mapped column. As with the order table, any column of
                // tblInvoiceDoc without a mapped property is neither read nor written, and inserts
                // leave it to the database's default.
                entity.Property(x => x.LPO)
                      .HasColumnName("strLPO")
                      .HasMaxLength(100)
                      .IsRequired(false);
            });


        }
    }
}
