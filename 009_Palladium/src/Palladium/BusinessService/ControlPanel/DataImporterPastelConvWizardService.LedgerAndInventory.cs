/*
 * Turns previously loaded ledger-transaction, inventory-category and inventory DataTables into
 * streams of SqlDataRecord values whose column lists are spelled out here, and copies
 * ledger-master rows into UtilityPervLedgerMasterEntity objects. The three record builders are
 * lazy iterators. Each creates one SqlDataRecord with fixed metadata, overwrites a set of its
 * columns for every source row and then yields that same instance again, so a consumer must read
 * each record before asking for the next. String and numeric reads go through the
 * CheckForDBNullValueForString and CheckForDBNullValueForDecimal helpers, while boolean columns
 * are converted directly. The entity mapper runs eagerly and returns a fresh collection.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows;
using Palladium.Entities.ControlPanel;
using System.Collections.ObjectModel;
using Microsoft.SqlServer.Server;
using System.Transactions;
using System;

namespace Palladium.BusinessService.ControlPanel
{
    public partial class DataImporterPastelConvWizardService : BaseService
    {
        /// <summary>
        /// Builds the ledger-transaction stream. The 52 metadata entries fix both column order and
        /// type, so the ordinal passed to each setter below must equal that column's position in
        /// the array; for example ordinal 5 is PPeriod (Int) and ordinal 32 is AutoNumber (BigInt).
        /// Inserting or moving a metadata entry without renumbering the setters would write values
        /// into the wrong columns or make the typed setter reject the column.
        /// </summary>
        private IEnumerable<SqlDataRecord> CreateSqlDataRecordsForUtilityPervLedgerTransDT(DataTable utilityPervLedgerTransEntityCollection)
        {
            // One record instance serves every row, so columns the loop never assigns, such as
            // DiscFlag, CurrCode and TaxAmt, are not filled from the source table and keep
            // whatever the record held when it was created.
            SqlDataRecord lineRow = new SqlDataRecord(new SqlMetaData[52]{ new SqlMetaData("[GDC]", System.Data.SqlDbType.NChar, 1),
                                new SqlMetaData("[AccNumber]", System.Data.SqlDbType.NVarChar, 91),
                                new SqlMetaData("[DiscFlag]", System.Data.SqlDbType.NChar, 1),
                                new SqlMetaData("[CurrCode]", System.Data.SqlDbType.SmallInt),
                                new SqlMetaData("[Spare]", System.Data.SqlDbType.NChar, 2),
                                new SqlMetaData("[PPeriod]", System.Data.SqlDbType.Int),
                                new SqlMetaData("[DDate]", System.Data.SqlDbType.DateTime),
                                new SqlMetaData("[EType]", System.Data.SqlDbType.SmallInt),
                                new SqlMetaData("[Refrence]", System.Data.SqlDbType.NVarChar, 50),
                                new SqlMetaData("[JobCode]", System.Data.SqlDbType.NChar, 5),
                                new SqlMetaData("[Amount]", System.Data.SqlDbType.Money),
                                new SqlMetaData("[TaxAmt]", System.Data.SqlDbType.Money),
                                new SqlMetaData("[ThisCurrTaxAmount]", System.Data.SqlDbType.Money),
                                new SqlMetaData("[BankTaxAmount]", System.Data.SqlDbType.Money),
                                new SqlMetaData("[CurrAmt]", System.Data.SqlDbType.Money),
                                new SqlMetaData("[BankCurrAmount]", System.Data.SqlDbType.Money),
                                new SqlMetaData("[ReconFlag]", System.Data.SqlDbType.SmallInt),
                                new SqlMetaData("[Description]", System.Data.SqlDbType.NVarChar, 100),
                                new SqlMetaData("[TaxType]", System.Data.SqlDbType.SmallInt),
                                new SqlMetaData("[Country]", System.Data.SqlDbType.NChar, 3),
                                new SqlMetaData("[Generated]", System.Data.SqlDbType.NChar, 1),
                                new SqlMetaData("[PayBased]", System.Data.SqlDbType.NChar, 1),
                                new SqlMetaData("[UserID]", System.Data.SqlDbType.TinyInt),
                                new SqlMetaData("[WhichUserRef]", System.Data.SqlDbType.NChar, 1),
                                new SqlMetaData("[LinkAcc]", System.Data.SqlDbType.NChar, 7),
                                new SqlMetaData("[UpdateReconFlag]", System.Data.SqlDbType.TinyInt),
                                new SqlMetaData("[ChequeFlag]", System.Data.SqlDbType.NChar, 1),
                                new SqlMetaData("[LinkID]", System.Data.SqlDbType.Int),
                                new SqlMetaData("[InInv]", System.Data.SqlDbType.TinyInt),
                                new SqlMetaData("[TaxReportDate]", System.Data.SqlDbType.DateTime),
                                new SqlMetaData("[BatchID]", System.Data.SqlDbType.Int),
                                new SqlMetaData("[TransactionID]", System.Data.SqlDbType.Int),
                                new SqlMetaData("[AutoNumber]", System.Data.SqlDbType.BigInt),
                                new SqlMetaData("[Exported]", System.Data.SqlDbType.NChar, 1),
                                new SqlMetaData("[ExportRef]", System.Data.SqlDbType.NChar, 4),
                                new SqlMetaData("[ExportNum]", System.Data.SqlDbType.Int),
                                new SqlMetaData("[CostSyncDone]", System.Data.SqlDbType.Int),
                                new SqlMetaData("[bitEvo]", System.Data.SqlDbType.Bit),
                                new SqlMetaData("[CurrencyCode]", System.Data.SqlDbType.Int),
                                new SqlMetaData("[ID]", System.Data.SqlDbType.NVarChar, 5),
                                new SqlMetaData("[Debit]", System.Data.SqlDbType.Money),
                                new SqlMetaData("[Credit]", System.Data.SqlDbType.Money),
                                new SqlMetaData("[fExchangeRate]", System.Data.SqlDbType.Money),
                                new SqlMetaData("[fForeignDebit]", System.Data.SqlDbType.Money),
                                new SqlMetaData("[fForeignCredit]", System.Data.SqlDbType.Money),
                                new SqlMetaData("[TaxCode]", System.Data.SqlDbType.NVarChar, 10),
                                new SqlMetaData("[OrderNo]", System.Data.SqlDbType.NVarChar, 50),
                                new SqlMetaData("[ExtOrderNum]", System.Data.SqlDbType.NVarChar, 50),
                                new SqlMetaData("[cAuditNumber]", System.Data.SqlDbType.NVarChar, 50),
                                new SqlMetaData("[TaxAmount]", System.Data.SqlDbType.Money),
                                new SqlMetaData("[Project]", System.Data.SqlDbType.Int),
                                new SqlMetaData("[DTStamp]", System.Data.SqlDbType.DateTime),
                                });
            // Nothing here runs until the caller starts enumerating, so a bad cell raises its
            // exception at that point rather than when this method is called; an empty table
            // yields no records.
            foreach (DataRow row in utilityPervLedgerTransEntityCollection.Rows)
            {
                // Every ordinal set in this loop is rewritten for each row, so among these columns
                // no value carries over from one source row into the next.
                lineRow.SetSqlString(0, CheckForDBNullValueForString(row["GDC"]).ToString());
                lineRow.SetSqlString(1, CheckForDBNullValueForString(row["AccNumber"]).ToString()); //string
                // Convert.ToInt32 throws OverflowException outside the Int32 range, and if the
                // helper returns a fractional number it rounds half to even, so 2.5 becomes 2 and
                // 3.5 becomes 4.
                lineRow.SetSqlInt32(5, Convert.ToInt32(CheckForDBNullValueForDecimal(row["PPeriod"]))); //integer
                lineRow.SetSqlDateTime(6, Convert.ToDateTime(CheckForDBNullValueForDecimal(row["DDate"]))); //DateTime
                lineRow.SetSqlString(8, CheckForDBNullValueForString(row["Refrence"]).ToString()); //string
                // The decimal converts implicitly to SqlMoney, whose range is roughly plus or
                // minus 922 trillion; an amount outside that range throws OverflowException while
                // the record is being filled.
                lineRow.SetSqlMoney(10, Convert.ToDecimal(CheckForDBNullValueForDecimal(row["Amount"]))); //decimal
                lineRow.SetSqlMoney(14, Convert.ToDecimal(CheckForDBNullValueForDecimal(row["CurrAmt"]))); //decimal
                lineRow.SetSqlString(17, CheckForDBNullValueForString(row["Description"]).ToString()); //string 
                // TransactionID goes to ordinal 31 as a 32-bit value and throws above
                // 2,147,483,647, while AutoNumber at ordinal 32 accepts the full Int64 range.
                lineRow.SetSqlInt32(31, Convert.ToInt32(CheckForDBNullValueForDecimal(row["TransactionID"]))); //integer
                lineRow.SetSqlInt64(32, Convert.ToInt64(CheckForDBNullValueForDecimal(row["AutoNumber"]))); //integer
                // Unlike the other flags in this file, bitEvo is unboxed with an int cast, so the
                // cell must hold a boxed Int32: a value of 1 gives true and any other integer
                // gives false, while a DBNull, long or short value throws InvalidCastException.
                lineRow.SetSqlBoolean(37, (int)row["bitEvo"] == 1);
                // Debit and Credit sit at ordinals 40 and 41 and the foreign pair at 43 and 44;
                // fExchangeRate at 42 between them is left unset.
                lineRow.SetSqlMoney(40, Convert.ToDecimal(CheckForDBNullValueForDecimal(row["Debit"]))); //decimal
                lineRow.SetSqlMoney(41, Convert.ToDecimal(CheckForDBNullValueForDecimal(row["Credit"]))); //decimal
                lineRow.SetSqlMoney(43, Convert.ToDecimal(CheckForDBNullValueForDecimal(row["fForeignDebit"]))); //decimal
                lineRow.SetSqlMoney(44, Convert.ToDecimal(CheckForDBNullValueForDecimal(row["fForeignCredit"]))); //decimal

                // The same lineRow object is returned on every iteration, so collecting the
                // results into a list would leave it holding many references to one record showing
                // the last row's values.
                yield return lineRow;
            }
        }
        /// <summary>
        /// Builds the three-column inventory-category stream with the same single-record reuse;
        /// unlike the other two builders, every column is overwritten per row, so no column keeps
        /// its initial value.
        /// </summary>
        private IEnumerable<SqlDataRecord> CreateSqlDataRecordsForUtilityPervInventoryCategoryDT(DataTable utilityPervFinancialCatEntityCollection)
        {

            // Ordinals 0 to 2 match ICCode, ICDesc and bitEvo in this order, and the setters below
            // rely on that order.
            SqlDataRecord lineRow = new SqlDataRecord(new SqlMetaData[3]{  new SqlMetaData("[ICCode]", System.Data.SqlDbType.NVarChar, 20),
                                new SqlMetaData("[ICDesc]", System.Data.SqlDbType.NVarChar, 30),
                                new SqlMetaData("[bitEvo]", System.Data.SqlDbType.Bit)
                                });
            // Rows are visited in table order and each yields one record; none is filtered or
            // deduplicated, so repeated ICCode values pass through unchanged.
            foreach (DataRow row in utilityPervFinancialCatEntityCollection.Rows)
            {
                lineRow.SetSqlString(0, CheckForDBNullValueForString(row["ICCode"]).ToString());
                lineRow.SetSqlString(1, CheckForDBNullValueForString(row["ICDesc"]).ToString());
                // Convert.ToBoolean accepts a bool, a zero or non-zero number, or the strings True
                // and False, and throws InvalidCastException on DBNull, so bitEvo must be filled
                // for every row.
                lineRow.SetSqlBoolean(2, Convert.ToBoolean(row["bitEvo"]));
                yield return lineRow;
            }
        }

        /// <summary>
        /// Builds the 60-column inventory stream, writing 34 of the ordinals per row. Ordinals 4,
        /// 6, 7, 10 through 26 and 53 through 58 are never assigned, so those columns keep the
        /// record's initial values for every row.
        /// </summary>
        private IEnumerable<SqlDataRecord> CreateSqlDataRecordsFortblUtilityPervInventoryDT(DataTable utilityPervInventoryEntityCollection)
        {
            // Positions to keep in step with the setters: Blocked is 5, Physical 8, cSimpleCode
            // 27, WhseItem 28, the seven segment value and description pairs run from 29 to 42,
            // the buy dimensions from 45 to 50, cBuyUnit 51, fSellLength 52 and bitEvo 59.
            SqlDataRecord lineRow = new SqlDataRecord(new SqlMetaData[60]{ new SqlMetaData("[Category]", System.Data.SqlDbType.VarChar, 20),
                                new SqlMetaData("[ItemCode]", System.Data.SqlDbType.VarChar, 400),
                                new SqlMetaData("[Description]", System.Data.SqlDbType.VarChar, 500),
                                new SqlMetaData("[Barcode]", System.Data.SqlDbType.VarChar, 400),
                                new SqlMetaData("[DiscountType]", System.Data.SqlDbType.SmallInt),
                                new SqlMetaData("[Blocked]", System.Data.SqlDbType.Bit),
                                new SqlMetaData("[Fixed]", System.Data.SqlDbType.TinyInt),
                                new SqlMetaData("[ShowQty]", System.Data.SqlDbType.TinyInt),
                                new SqlMetaData("[Physical]", System.Data.SqlDbType.Bit),
                                new SqlMetaData("[UnitSize]", System.Data.SqlDbType.VarChar, 5),
                                new SqlMetaData("[SalesTaxType]", System.Data.SqlDbType.SmallInt),
                                new SqlMetaData("[PurchTaxType]", System.Data.SqlDbType.SmallInt),
                                new SqlMetaData("[GLCode]", System.Data.SqlDbType.Char, 7),
                                new SqlMetaData("[AllowTax]", System.Data.SqlDbType.TinyInt),
                                new SqlMetaData("[LinkWeb]", System.Data.SqlDbType.Char, 1),
                                new SqlMetaData("[SalesCommision]", System.Data.SqlDbType.TinyInt),
                                new SqlMetaData("[SerialItem]", System.Data.SqlDbType.TinyInt),
                                new SqlMetaData("[Picture]", System.Data.SqlDbType.Char, 15),
                                new SqlMetaData("[UserDefText01]", System.Data.SqlDbType.Char, 24),
                                new SqlMetaData("[UserDefText02]", System.Data.SqlDbType.Char, 24),
                                new SqlMetaData("[UserDefText03]", System.Data.SqlDbType.Char, 24),
                                new SqlMetaData("[UserDefNum01]", System.Data.SqlDbType.Money),
                                new SqlMetaData("[UserDefNum02]", System.Data.SqlDbType.Money),
                                new SqlMetaData("[UserDefNum03]", System.Data.SqlDbType.Money),
                                new SqlMetaData("[CommodityCode]", System.Data.SqlDbType.Char, 8),
                                new SqlMetaData("[NettMass]", System.Data.SqlDbType.Money),
                                new SqlMetaData("[UpdatedOn]", System.Data.SqlDbType.Char, 19),
                                new SqlMetaData("[cSimpleCode]", System.Data.SqlDbType.NVarChar, 20),
                                new SqlMetaData("[WhseItem]", System.Data.SqlDbType.Bit),
                                new SqlMetaData("[Seg1Val]", System.Data.SqlDbType.VarChar, 50),
                                new SqlMetaData("[Seg1Desc]", System.Data.SqlDbType.VarChar, 50),
                                new SqlMetaData("[Seg2Val]", System.Data.SqlDbType.VarChar, 50),
                                new SqlMetaData("[Seg2Desc]", System.Data.SqlDbType.VarChar, 50),
                                new SqlMetaData("[Seg3Val]", System.Data.SqlDbType.VarChar, 50),
                                new SqlMetaData("[Seg3Desc]", System.Data.SqlDbType.VarChar, 50),
                                new SqlMetaData("[Seg4Val]", System.Data.SqlDbType.VarChar, 50),
                                new SqlMetaData("[Seg4Desc]", System.Data.SqlDbType.VarChar, 50),
                                new SqlMetaData("[Seg5Val]", System.Data.SqlDbType.VarChar, 50),
                                new SqlMetaData("[Seg5Desc]", System.Data.SqlDbType.VarChar, 50),
                                new SqlMetaData("[Seg6Val]", System.Data.SqlDbType.VarChar, 50),
                                new SqlMetaData("[Seg6Desc]", System.Data.SqlDbType.VarChar, 50),
                                new SqlMetaData("[Seg7Val]", System.Data.SqlDbType.VarChar, 50),
                                new SqlMetaData("[Seg7Desc]", System.Data.SqlDbType.VarChar, 50),
                                new SqlMetaData("[cEachDescription]", System.Data.SqlDbType.VarChar, 255),
                                new SqlMetaData("[cMeasurement]", System.Data.SqlDbType.VarChar, 5),
                                new SqlMetaData("[fBuyLength]", System.Data.SqlDbType.Decimal, (byte)18, (byte)4),
                                new SqlMetaData("[fBuyWidth]", System.Data.SqlDbType.Decimal, (byte)18, (byte)4),
                                new SqlMetaData("[fBuyHeight]", System.Data.SqlDbType.Decimal, (byte)18, (byte)4),
                                new SqlMetaData("[fBuyArea]", System.Data.SqlDbType.Decimal, (byte)18, (byte)4),
                                new SqlMetaData("[fBuyVolume]", System.Data.SqlDbType.Decimal, (byte)18, (byte)4),
                                new SqlMetaData("[cBuyWeight]", System.Data.SqlDbType.Decimal, (byte)18, (byte)4),
                                new SqlMetaData("[cBuyUnit]", System.Data.SqlDbType.VarChar, 5),
                                new SqlMetaData("[fSellLength]", System.Data.SqlDbType.Decimal, (byte)18, (byte)4),
                                new SqlMetaData("[fSellWidth]", System.Data.SqlDbType.Float),
                                new SqlMetaData("[fSellHeight]", System.Data.SqlDbType.Float),
                                new SqlMetaData("[fSellArea]", System.Data.SqlDbType.Float),
                                new SqlMetaData("[fSellVolume]", System.Data.SqlDbType.Float),
                                new SqlMetaData("[cSellWeight]", System.Data.SqlDbType.Float),
                                new SqlMetaData("[cSellUnit]", System.Data.SqlDbType.VarChar, 5),
                                new SqlMetaData("[bitEvo]", System.Data.SqlDbType.Bit)
                                });
            // As with the ledger builder, enumeration is deferred, the record is reused, and an
            // empty table produces no records.
            foreach (DataRow row in utilityPervInventoryEntityCollection.Rows)
            {
                lineRow.SetSqlString(0, CheckForDBNullValueForString(row["Category"]).ToString());
                lineRow.SetSqlString(1, CheckForDBNullValueForString(row["ItemCode"]).ToString()); //string
                lineRow.SetSqlString(2, CheckForDBNullValueForString(row["Description"]).ToString()); //string
                lineRow.SetSqlString(3, CheckForDBNullValueForString(row["Barcode"]).ToString()); //string
                // Blocked, Physical and WhseItem bypass the null helpers and go straight to
                // Convert.ToBoolean, so a DBNull in any of them throws InvalidCastException and
                // stops the enumeration.
                lineRow.SetSqlBoolean(5, Convert.ToBoolean(row["Blocked"])); //bool
                lineRow.SetSqlBoolean(8, Convert.ToBoolean(row["Physical"])); //bool
                lineRow.SetSqlString(9, CheckForDBNullValueForString(row["UnitSize"]).ToString()); //string
                lineRow.SetSqlString(27, CheckForDBNullValueForString(row["cSimpleCode"]).ToString());
                lineRow.SetSqlBoolean(28, Convert.ToBoolean(row["WhseItem"])); //bool
                lineRow.SetSqlString(29, CheckForDBNullValueForString(row["Seg1Val"]).ToString());
                lineRow.SetSqlString(30, CheckForDBNullValueForString(row["Seg1Desc"]).ToString());
                lineRow.SetSqlString(31, CheckForDBNullValueForString(row["Seg2Val"]).ToString());
                lineRow.SetSqlString(32, CheckForDBNullValueForString(row["Seg2Desc"]).ToString());
                lineRow.SetSqlString(33, CheckForDBNullValueForString(row["Seg3Val"]).ToString());
                lineRow.SetSqlString(34, CheckForDBNullValueForString(row["Seg3Desc"]).ToString());
                lineRow.SetSqlString(35, CheckForDBNullValueForString(row["Seg4Val"]).ToString());
                lineRow.SetSqlString(36, CheckForDBNullValueForString(row["Seg4Desc"]).ToString());
                lineRow.SetSqlString(37, CheckForDBNullValueForString(row["Seg5Val"]).ToString());
                lineRow.SetSqlString(38, CheckForDBNullValueForString(row["Seg5Desc"]).ToString());
                lineRow.SetSqlString(39, CheckForDBNullValueForString(row["Seg6Val"]).ToString());
                lineRow.SetSqlString(40, CheckForDBNullValueForString(row["Seg6Desc"]).ToString());
                lineRow.SetSqlString(41, CheckForDBNullValueForString(row["Seg7Val"]).ToString());
                lineRow.SetSqlString(42, CheckForDBNullValueForString(row["Seg7Desc"]).ToString());
                lineRow.SetSqlString(43, CheckForDBNullValueForString(row["cEachDescription"]).ToString());
                lineRow.SetSqlString(44, CheckForDBNullValueForString(row["cMeasurement"]).ToString());
                // The buy dimensions and fSellLength are Decimal(18,4) columns and receive a
                // SqlDecimal built from the converted value.
                lineRow.SetSqlDecimal(45, Convert.ToDecimal(CheckForDBNullValueForDecimal(row["fBuyLength"])));
                lineRow.SetSqlDecimal(46, Convert.ToDecimal(CheckForDBNullValueForDecimal(row["fBuyWidth"])));
                lineRow.SetSqlDecimal(47, Convert.ToDecimal(CheckForDBNullValueForDecimal(row["fBuyHeight"])));
                lineRow.SetSqlDecimal(48, Convert.ToDecimal(CheckForDBNullValueForDecimal(row["fBuyArea"])));
                lineRow.SetSqlDecimal(49, Convert.ToDecimal(CheckForDBNullValueForDecimal(row["fBuyVolume"])));
                lineRow.SetSqlDecimal(50, Convert.ToDecimal(CheckForDBNullValueForDecimal(row["cBuyWeight"])));
                lineRow.SetSqlString(51, CheckForDBNullValueForString(row["cBuyUnit"]).ToString());
                // fSellLength is the only sell dimension written; fSellWidth through cSellWeight
                // are Float columns at 53 to 57 and, with cSellUnit at 58, are left untouched.
                lineRow.SetSqlDecimal(52, Convert.ToDecimal(CheckForDBNullValueForDecimal(row["fSellLength"])));
                // bitEvo is last at ordinal 59 and here uses Convert.ToBoolean rather than the int
                // cast used for the ledger stream, so a boxed long or a bool also works.
                lineRow.SetSqlBoolean(59, Convert.ToBoolean(row["bitEvo"]));
                // Callers receive the same record object each time, so each must be consumed
                // before the next MoveNext call overwrites its values.
                yield return lineRow;
            }
        }

        /// <summary>
        /// Unlike the record builders, this mapper runs eagerly and creates a new entity per row,
        /// so the returned collection holds independent objects and is empty when the table has no
        /// rows.
        /// </summary>
        private ObservableCollection<UtilityPervLedgerMasterEntity> SetDataTableToLedgerMasterEntites(DataTable utilityPervLedgerMasterEntityCollection)
        {
            ObservableCollection<UtilityPervLedgerMasterEntity> outerLedgerMasterEntityCollection = new ObservableCollection<UtilityPervLedgerMasterEntity>();
            foreach (DataRow row in utilityPervLedgerMasterEntityCollection.Rows)
            {
                UtilityPervLedgerMasterEntity ledgerMasterEntity = new UtilityPervLedgerMasterEntity();
                // FinancialCategory and NumberSubAccs pass through the decimal null helper and
                // then an integer conversion; NumberSubAccs uses Convert.ToInt16, which throws
                // OverflowException above 32,767 or below -32,768.
                ledgerMasterEntity.FinancialCategory = Convert.ToInt32(CheckForDBNullValueForDecimal(row["FinancialCategory"]));
                ledgerMasterEntity.AccNumber = CheckForDBNullValueForString(row["AccNumber"]).ToString();
                ledgerMasterEntity.AccDesc = CheckForDBNullValueForString(row["AccDesc"]).ToString();
                ledgerMasterEntity.NumberSubAccs = Convert.ToInt16(CheckForDBNullValueForDecimal(row["NumberSubAccs"]));
                // The four flags are converted directly, so ActiveAccount, bIsBalanceSheet,
                // bIsDebit and bitEvo must each be non-null in every row or Convert.ToBoolean
                // throws InvalidCastException.
                ledgerMasterEntity.ActiveAccount = Convert.ToBoolean(row["ActiveAccount"]);
                ledgerMasterEntity.bIsBalanceSheet = Convert.ToBoolean(row["bIsBalanceSheet"]);
                ledgerMasterEntity.bIsDebit = Convert.ToBoolean(row["bIsDebit"]);
                ledgerMasterEntity.bitEvo = Convert.ToBoolean(row["bitEvo"]);
                // Adding raises CollectionChanged once per item, but the collection is still local
                // here, so no handler has been attached yet.
                outerLedgerMasterEntityCollection.Add(ledgerMasterEntity);
            }
            // Entities appear in the same order as the source rows.
            return outerLedgerMasterEntityCollection;
        }
    }
}
