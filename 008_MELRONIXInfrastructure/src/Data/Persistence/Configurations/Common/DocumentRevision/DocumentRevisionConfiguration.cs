/*
 * Maps the DocumentRevisionRecord entity onto the tblInvoiceDocREV table for Entity Framework
 * Core, tying each property to a named column with its length, SQL type and nullability. Configure
 * is the single entry point: it takes a ModelBuilder and registers the whole mapping inside one
 * Entity<T> callback, so it has to run while the model is being built, before any context that
 * uses the model queries or saves. No state is kept between calls. Because each column name is set
 * explicitly, a C# property can be renamed without touching the table, but every string here must
 * match the database exactly.
 */
using MELRONIX.Domain.Persistence.Common.DocumentRevisions;
using Microsoft.EntityFrameworkCore;

namespace MELRONIX.Infrastructure.Data.Persistence.Configurations.Common.DocumentRevision
{
    internal class DocumentRevisionConfiguration
    {
        /// <summary>
        /// Calling this twice on one builder reapplies the same settings to the one entity type
        /// that Entity&lt;T&gt; returns, rather than creating a second mapping.
        /// </summary>
        public static void Configure(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<DocumentRevisionRecord>(entity =>
            {
                // Table Name in DB
                entity.ToTable("tblInvoiceDocREV");

                // Primary Key
                entity.HasKey(x => x.Id);

                // No ValueGenerated call is made, so whether the key is generated on insert
                // follows EF Core's conventions for the key's CLR type.
                entity.Property(x => x.Id).HasColumnName("lngEntID").IsRequired();
                // HasMaxLength only sizes the column and feeds migrations. EF Core neither trims
                // nor checks a longer string, so a value over 50 characters reaches the database
                // and fails or is handled there.
                entity.Property(x => x.InvDocId).HasColumnName("strinvDocID").HasMaxLength(50).IsRequired();
                // Without IsRequired, nullability comes from the property's CLR type: a
                // non-nullable int or bool still maps to a NOT NULL column by convention.
                entity.Property(x => x.InvTrackId).HasColumnName("lngInvTrackID");
                entity.Property(x => x.JourId).HasColumnName("lngJourID");
                // IsRequired marks the column NOT NULL in the model, so saving a null here is
                // rejected by the database rather than stored.
                entity.Property(x => x.SystemDate).HasColumnName("dteSystemDate").IsRequired();
                entity.Property(x => x.JournalDate).HasColumnName("dteJournalDate").IsRequired();
                entity.Property(x => x.Required).HasColumnName("dteRequired");
                entity.Property(x => x.UserName).HasColumnName("strUserName").HasMaxLength(20).IsRequired();
                entity.Property(x => x.CustName).HasColumnName("strCustName").HasMaxLength(50);
                entity.Property(x => x.SoldTo).HasColumnName("strSoldTo").HasMaxLength(500);
                entity.Property(x => x.ShipTo).HasColumnName("strShipTo").HasMaxLength(500);
                entity.Property(x => x.Reference).HasColumnName("strReference").HasMaxLength(50).IsRequired();
                // SQL Server money keeps four decimal places, so a value such as 12.345678 is
                // stored and read back as 12.3457. The same rounding applies to every money column
                // below.
                entity.Property(x => x.SubTotal).HasColumnName("decSubTotal").HasColumnType("money").IsRequired();
                entity.Property(x => x.VAT).HasColumnName("decVAT").HasColumnType("money").IsRequired();
                entity.Property(x => x.Total).HasColumnName("decTotal").HasColumnType("money").IsRequired();
                entity.Property(x => x.FromSO).HasColumnName("bitFromSO");
                entity.Property(x => x.OrdDocId).HasColumnName("strOrdDocID").HasMaxLength(50);
                entity.Property(x => x.HistoryTrans).HasColumnName("bitHistoryTrans");
                // With no HasMaxLength, the SQL Server provider maps this string as nvarchar(max),
                // so Notes has no length limit, but it must not be null.
                entity.Property(x => x.Notes).HasColumnName("strNotes").IsRequired();
                entity.Property(x => x.Printed).HasColumnName("bitPrinted").IsRequired();
                entity.Property(x => x.Emailed).HasColumnName("bitEmailed").IsRequired();
                entity.Property(x => x.PaidBy).HasColumnName("intPaidBy");
                entity.Property(x => x.Account).HasColumnName("intAccount").HasMaxLength(30);
                entity.Property(x => x.SalesName).HasColumnName("strSalesName").HasMaxLength(50);
                entity.Property(x => x.AddInfo).HasColumnName("strAddInfo").HasMaxLength(50);
                entity.Property(x => x.Reserved).HasColumnName("bitReserved");
                entity.Property(x => x.Currency).HasColumnName("strCurrency").HasMaxLength(3);
                // Column names are copied as the table spells them, so a mistyped string points EF
                // Core at a column that does not exist and fails at query time.
                entity.Property(x => x.IsForeign).HasColumnName("bitlsForeign");
                entity.Property(x => x.SubTotalF).HasColumnName("decSubTotalF").HasColumnType("money");
                entity.Property(x => x.VATF).HasColumnName("decVATF").HasColumnType("money");
                entity.Property(x => x.TotalF).HasColumnName("decTotalF").HasColumnType("money");
                // decimal(20,6) allows 14 digits before the point and 6 after, so a rate of
                // 18.1234567 is stored as 18.123457.
                entity.Property(x => x.Exchange).HasColumnName("decExchange").HasColumnType("decimal(20,6)");
                entity.Property(x => x.Term).HasColumnName("strTerm").HasMaxLength(50);
                entity.Property(x => x.Dept).HasColumnName("intDept");
                // All twelve generic text fields share the same rule: at most 100 characters and
                // never null, so callers must supply an empty string rather than null.
                entity.Property(x => x.Field1).HasColumnName("strField1").HasMaxLength(100).IsRequired();
                entity.Property(x => x.Field2).HasColumnName("strField2").HasMaxLength(100).IsRequired();
                entity.Property(x => x.Field3).HasColumnName("strField3").HasMaxLength(100).IsRequired();
                entity.Property(x => x.Field4).HasColumnName("strField4").HasMaxLength(100).IsRequired();
                entity.Property(x => x.Field5).HasColumnName("strField5").HasMaxLength(100).IsRequired();
                entity.Property(x => x.Field6).HasColumnName("strField6").HasMaxLength(100).IsRequired();
                entity.Property(x => x.Field7).HasColumnName("strField7").HasMaxLength(100).IsRequired();
                entity.Property(x => x.Field8).HasColumnName("strField8").HasMaxLength(100).IsRequired();
                entity.Property(x => x.Field9).HasColumnName("strField9").HasMaxLength(100).IsRequired();
                entity.Property(x => x.Field10).HasColumnName("strField10").HasMaxLength(100).IsRequired();
                entity.Property(x => x.Field11).HasColumnName("strField11").HasMaxLength(100).IsRequired();
                entity.Property(x => x.Field12).HasColumnName("strField12").HasMaxLength(100).IsRequired();
                // These formatted strings are separate columns from the numeric totals, and
                // nothing in this mapping keeps the two in step.
                entity.Property(x => x.SubFormated).HasColumnName("strSubFormated").HasMaxLength(50);
                entity.Property(x => x.VATFormatted).HasColumnName("strVATFormatted").HasMaxLength(50);
                entity.Property(x => x.TotFormatted).HasColumnName("strTotFormatted").HasMaxLength(50);
                entity.Property(x => x.Field13).HasColumnName("dteField13");
                entity.Property(x => x.Field14).HasColumnName("dteField14");
                // The discount percentage may be null, while the discount amounts and their
                // formatted text on the next lines are required.
                entity.Property(x => x.DiscPerc).HasColumnName("decDiscPerc").HasColumnType("money");
                entity.Property(x => x.DiscAmt).HasColumnName("decDiscAmt").HasColumnType("money").IsRequired();
                entity.Property(x => x.DiscAmtF).HasColumnName("decDiscAmtF").HasColumnType("money").IsRequired();
                entity.Property(x => x.DiscFormatted).HasColumnName("strDiscFormatted").HasMaxLength(50).IsRequired();
                entity.Property(x => x.OrdFQDocId).HasColumnName("strOrdFQDocID").HasMaxLength(50);
                entity.Property(x => x.StatusTypeCode).HasColumnName("strStatusTypeCode").HasMaxLength(20);
                entity.Property(x => x.CNReasonCode).HasColumnName("strCNReasonCode").HasMaxLength(20);
                entity.Property(x => x.Bookmark).HasColumnName("bitBookmark");
                entity.Property(x => x.SystemDateTime).HasColumnName("dteSystemDateTime");
                entity.Property(x => x.PaidByCode).HasColumnName("strPaidBy").HasMaxLength(20);
                entity.Property(x => x.SentDoc).HasColumnName("intSentDoc");
                entity.Property(x => x.VATNumber).HasColumnName("strVAT").HasMaxLength(50);
                entity.Property(x => x.DelMethodCode).HasColumnName("strDelMethodCode").HasMaxLength(50);
                // Weights use the money type as well, so they are held to four decimal places.
                entity.Property(x => x.TotalWeight).HasColumnName("decTotalWeight").HasColumnType("money");
                entity.Property(x => x.TotalVolWeight).HasColumnName("decTotalVolWeight").HasColumnType("money");
                entity.Property(x => x.DeliveryCost).HasColumnName("decDeliveryCost").HasColumnType("money");
                entity.Property(x => x.DeliveryCostF).HasColumnName("decDeliveryCostF").HasColumnType("money");
                entity.Property(x => x.DeliveryCostFormatted).HasColumnName("strDeliveryCostFormatted").HasMaxLength(50);
                // Revision number and date are optional columns, so a row can be saved without
                // either being set.
                entity.Property(x => x.RevisionNumber).HasColumnName("intRevisionNumber");
                entity.Property(x => x.RevisionDate).HasColumnName("dteRevisionDate");
                entity.Property(x => x.UserCreated).HasColumnName("strUserCreated").HasMaxLength(100);
                entity.Property(x => x.IsRepair).HasColumnName("bitlsRepair");
                entity.Property(x => x.VendName).HasColumnName("strVendName").HasMaxLength(50);
                entity.Property(x => x.BoughtFrom).HasColumnName("strBoughtFrom").HasMaxLength(500);
                entity.Property(x => x.FQConvert).HasColumnName("bitFQConvert");
                entity.Property(x => x.SOCopy).HasColumnName("bitSOCopy");
                entity.Property(x => x.SOCopyMulti).HasColumnName("bitSOCopyMulti");
                entity.Property(x => x.VendInNo).HasColumnName("strVendInNo").HasMaxLength(50);
                entity.Property(x => x.FromPO).HasColumnName("bitFromPO");
                entity.Property(x => x.NetItemWeight).HasColumnName("decNetItemWeight").HasColumnType("money");
                entity.Property(x => x.NetVolumetricWeight).HasColumnName("decNetVolumetricWeight").HasColumnType("money");
                entity.Property(x => x.SourceMOP).HasColumnName("strSourceMOP").HasMaxLength(50);
                entity.Property(x => x.Cleared).HasColumnName("bitCleared");
                entity.Property(x => x.OrdRFQDocId).HasColumnName("strOrdRFQDocID").HasMaxLength(50);
                entity.Property(x => x.RFQConvert).HasColumnName("bitRFQConvert");
                entity.Property(x => x.OrdPDocId).HasColumnName("strOrdPDocID").HasMaxLength(50);
                entity.Property(x => x.Module).HasColumnName("intModule");
                entity.Property(x => x.SOReasonCode).HasColumnName("strSOReasonCode").HasMaxLength(20);
                entity.Property(x => x.DelNoteNo).HasColumnName("strDelNoteNo").HasMaxLength(100);
                // Contract fields are all optional and have no relationship configured here, so EF
                // Core treats them as plain columns.
                entity.Property(x => x.ContractTo).HasColumnName("strContractTo").HasMaxLength(500);
                entity.Property(x => x.ContBillType).HasColumnName("strContBillType").HasMaxLength(50);
                entity.Property(x => x.AllowAnnualIncrease).HasColumnName("blnAllowAnnualIncrease");
                entity.Property(x => x.ContractPriceIncrease).HasColumnName("intContractPriceIncrease");
                entity.Property(x => x.IncreaseStartDate).HasColumnName("dtpIncreaseStartDate");
                entity.Property(x => x.Inactive).HasColumnName("bitInactive");
                entity.Property(x => x.StoreNumber).HasColumnName("strStoreNumber").HasMaxLength(50);
                // The mapping ends with optional store and EDI strings of up to 50 characters;
                // properties of the record that are not configured here fall back to EF Core's
                // naming conventions.
                entity.Property(x => x.EDI).HasColumnName("strEDI").HasMaxLength(50);
            });
        }
    }
}
