/*
 * Converts process-document entities into SqlDataRecord rows with a fixed 61-column layout, so a
 * batch of documents can be streamed to SQL Server against a user-defined table type. Both methods
 * are iterators that share the same column definitions. The first copies each entity as it is. The
 * second stamps every row with a caller-supplied document ID, the invoice-job document type and a
 * cleared flag, so a quotation is written as an invoice. Nothing is built until the caller
 * enumerates the result. Each step overwrites and re-yields one shared record, so a consumer must
 * read or send each row before advancing. The column array, the Set ordinals and the server table
 * type must keep the same order in both methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using Palladium.Model;
using Palladium.Entities;
using Microsoft.SqlServer.Server;


namespace Palladium.BusinessService.Workshop
{
    public partial class CreateQuotationService : BaseService
    {
        /// <summary>
        /// Yields one record per entity and copies each property into the column at the same
        /// position as its metadata entry. Only JobTemplateID, Dept, DocType and Exchange get a
        /// type conversion, and only three nullable codes get an empty-string substitution. Because
        /// this is an iterator, the column array and the record are created on the first MoveNext,
        /// not when the method is called. Any exception from a bad value therefore surfaces in the
        /// consumer's enumeration.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForProcessDoc(IEnumerable<ProcessDocEntity> processDocEntities)
        {

            // Create a SqlMetaData object that describes our table type.
            SqlMetaData[] columns = new SqlMetaData[]
            {
                new SqlMetaData("ProcessDocID", SqlDbType.NVarChar, 50),
                 new SqlMetaData("ServiceableItemCode", SqlDbType.NVarChar, 50),
                 new SqlMetaData("JobTemplateID", SqlDbType.BigInt),
                 new SqlMetaData("OwnerCode", SqlDbType.NVarChar, 50),
                  new SqlMetaData("CustomerCode", SqlDbType.NVarChar, 50),
                  new SqlMetaData("CustomerDetails", SqlDbType.NVarChar, 2000),
                  new SqlMetaData("SystemDate", SqlDbType.DateTime),
                  new SqlMetaData("DocumentDate", SqlDbType.DateTime),
                  new SqlMetaData("RequiredDate", SqlDbType.DateTime),
                  new SqlMetaData("ReferenceNumber", SqlDbType.NVarChar,50),
                  new SqlMetaData("AddInfo",   SqlDbType.NVarChar,50),
                  new SqlMetaData("Technician", SqlDbType.NVarChar,50),
                  new SqlMetaData("SalesName", SqlDbType.NVarChar,50),
                  new SqlMetaData("Dept", SqlDbType.Int),
                  new SqlMetaData("DocType", SqlDbType.Int),
                  new SqlMetaData("InventoryTotal",SqlDbType.Money),
                  new SqlMetaData("LabourTotal", SqlDbType.Money),
                  new SqlMetaData("BuyOutsTotal", SqlDbType.Money),
                  new SqlMetaData("RecoveryTotal", SqlDbType.Money),
                  new SqlMetaData("InventoryTotalF", SqlDbType.Money),
                  new SqlMetaData("LabourTotalF", SqlDbType.Money),
                  new SqlMetaData("BuyOutsTotalF", SqlDbType.Money),
                  new SqlMetaData("RecoveryTotalF", SqlDbType.Money),
                  new SqlMetaData("Term", SqlDbType.NVarChar, 50),
                  new SqlMetaData("SubTotal", SqlDbType.Money),
                  new SqlMetaData("VAT", SqlDbType.Money),
                  new SqlMetaData("Total", SqlDbType.Money),
                  new SqlMetaData("IsForeign", SqlDbType.Bit),
                  new SqlMetaData("SubTotalF", SqlDbType.Money),
                  new SqlMetaData("VATF", SqlDbType.Money),
                  new SqlMetaData("TotalF", SqlDbType.Money),
                  new SqlMetaData("IsFromQuote",SqlDbType.Bit),
                  new SqlMetaData("QuoteDocID",SqlDbType.NVarChar,50),
                  new SqlMetaData("Notes",SqlDbType.NVarChar,SqlMetaData.Max),
                  new SqlMetaData("Printed",SqlDbType.Bit),
                  new SqlMetaData("Emailed", SqlDbType.Bit),
                  new SqlMetaData("Cleared", SqlDbType.Bit),
                  new SqlMetaData("Currency", SqlDbType.NVarChar, 50),
                  new SqlMetaData("DiscPerc", SqlDbType.Decimal, 18,4),
                  new SqlMetaData("DiscAmt", SqlDbType.Decimal, 18,4),
                  new SqlMetaData("DiscAmtF", SqlDbType.Decimal, 18,4),
                  new SqlMetaData("RevisionNumber", SqlDbType.Int),
                  new SqlMetaData("Exchange", SqlDbType.Decimal, 18,6),
                  new SqlMetaData("SubFormated", SqlDbType.NVarChar, 50),
                  new SqlMetaData("VATFormatted", SqlDbType.NVarChar, 50),
                  new SqlMetaData("TotFormatted", SqlDbType.NVarChar, 50),
                  new SqlMetaData("DiscFormatted", SqlDbType.NVarChar, 50),
                  new SqlMetaData("CreatedDate", SqlDbType.DateTime),
                  new SqlMetaData("UpdatedDate", SqlDbType.DateTime),
                  new SqlMetaData("CreatedBy", SqlDbType.NVarChar, 50),
                  new SqlMetaData("UpdatedBy", SqlDbType.NVarChar, 50),
                  new SqlMetaData("SOReasonCode", SqlDbType.NVarChar, 20),
                  new SqlMetaData("DelMethodCode", SqlDbType.NVarChar, 50),
                  new SqlMetaData("TotalWeight", SqlDbType.Money),
                  new SqlMetaData("TotalVolWeight", SqlDbType.Money),
                  new SqlMetaData("DeliveryCost", SqlDbType.Money),
                  new SqlMetaData("DeliveryCostF", SqlDbType.Money),
                  new SqlMetaData("DeliveryCostFormatted", SqlDbType.NVarChar, 50),
                  new SqlMetaData("VATNo", SqlDbType.NVarChar, 50),
                  new SqlMetaData("ShipTo",SqlDbType.NVarChar, 2000),
                  new SqlMetaData("LPO",SqlDbType.NVarChar, 10)

            };

            // Create an SqlDataRecord object that represents a single row.
            // Assign a value to each column of the row. When the row is 
            // returned by the iterator, its values will be sent to the server. 
            // Create one for each additional row that you want to send.
            SqlDataRecord fileRow = new SqlDataRecord(columns);

            // ToList takes a snapshot of the input when enumeration begins, so later changes to
            // the source are not seen. A null argument fails here during enumeration rather than
            // at the call. An empty input yields no records at all.
            foreach (ProcessDocEntity z in processDocEntities.ToList())
            {
                // Ordinals 0 to 60 must match positions in the columns array. Inserting a column
                // shifts every later index in both methods: a new column after Dept would move
                // DocType from 14 to 15.
                fileRow.SetSqlString(0, z.ProcessDocID);
                fileRow.SetSqlString(1, z.ServiceableItemCode);
                // JobTemplateID is passed through Convert to produce the 64-bit value the BigInt
                // column needs. Dept below is treated the same way for its Int column.
                fileRow.SetSqlInt64(2,Convert.ToInt64(z.JobTemplateID));
                fileRow.SetSqlString(3, z.OwnerCode);
                fileRow.SetSqlString(4, z.CustomerCode);
                fileRow.SetSqlString(5, z.CustomerDetails);
                // These values must lie inside the range SqlDateTime can represent, so a DateTime
                // left at its default value fails conversion here.
                fileRow.SetSqlDateTime(6, z.SystemDate);
                fileRow.SetSqlDateTime(7, z.DocumentDate);
                fileRow.SetSqlDateTime(8, z.RequiredDate);
                fileRow.SetSqlString(9, z.ReferenceNumber);
                fileRow.SetSqlString(10, z.AddInfo);
                fileRow.SetSqlString(11, z.Technician);
                fileRow.SetSqlString(12, z.SalesName);
                fileRow.SetSqlInt32(13, Convert.ToInt32(z.Dept));
                // DocType is stored as its underlying integer value, so renumbering that type's
                // members changes what the server receives.
                fileRow.SetSqlInt32(14, (int)z.DocType);
                // Money columns keep four decimal places. Each of the plain and F-suffixed amounts
                // is copied exactly as given, and nothing here derives one set from the other.
                fileRow.SetSqlMoney(15, z.InventoryTotal);
                fileRow.SetSqlMoney(16, z.LabourTotal);
                fileRow.SetSqlMoney(17, z.BuyOutsTotal);
                fileRow.SetSqlMoney(18, z.RecoveryTotal);
                fileRow.SetSqlMoney(19, z.InventoryTotalF);
                fileRow.SetSqlMoney(20, z.LabourTotalF);
                fileRow.SetSqlMoney(21, z.BuyOutsTotalF);
                fileRow.SetSqlMoney(22, z.RecoveryTotalF);
                fileRow.SetSqlString(23, z.Term);
                fileRow.SetSqlMoney(24, z.SubTotal);
                fileRow.SetSqlMoney(25, z.VAT);
                fileRow.SetSqlMoney(26, z.Total);
                // IsForeign is written alongside both sets of amounts, and every amount column is
                // filled whichever way the flag is set.
                fileRow.SetSqlBoolean(27,z.IsForeign);
                fileRow.SetSqlMoney(28, z.SubTotalF);
                fileRow.SetSqlMoney(29, z.VATF);
                fileRow.SetSqlMoney(30, z.TotalF);
                fileRow.SetSqlBoolean(31, z.IsFromQuote);
                // QuoteDocID, SOReasonCode and DelMethodCode are the only strings with a null
                // check. A null there becomes an empty string, while a null in any other string
                // property converts to SqlString.Null and reaches the server as NULL.
                fileRow.SetSqlString(32, z.QuoteDocID == null ? String.Empty : z.QuoteDocID);
                fileRow.SetSqlString(33, z.Notes);
                fileRow.SetSqlBoolean(34, z.Printed);
                fileRow.SetSqlBoolean(35, z.Emailed);
                fileRow.SetSqlBoolean(36, z.Cleared);
                fileRow.SetSqlString(37, z.Currency);
                fileRow.SetSqlDecimal(38, z.DiscPerc);
                fileRow.SetSqlDecimal(39, z.DiscAmt);
                fileRow.SetSqlDecimal(40, z.DiscAmtF);
                fileRow.SetSqlInt32(41, z.RevisionNumber);
                // Exchange is converted to decimal for a Decimal(18,6) column, which is declared
                // with six decimal places against four for the discount columns.
                fileRow.SetSqlDecimal(42, Convert.ToDecimal(z.Exchange));
                fileRow.SetSqlString(43, z.SubFormated);
                fileRow.SetSqlString(44, z.VATFormatted);
                fileRow.SetSqlString(45, z.TotFormatted);
                fileRow.SetSqlString(46, z.DiscFormatted);
                // CreatedDate and UpdatedDate follow the same SqlDateTime range rule as the three
                // dates above.
                fileRow.SetSqlDateTime(47, z.CreatedDate);
                fileRow.SetSqlDateTime(48, z.UpdatedDate);
                fileRow.SetSqlString(49, z.CreatedBy);
                fileRow.SetSqlString(50, z.UpdatedBy);
                fileRow.SetSqlString(51, z.SOReasonCode == null ? String.Empty : z.SOReasonCode);
                fileRow.SetSqlString(52, z.DelMethodCode == null ? String.Empty : z.DelMethodCode);
                fileRow.SetSqlMoney(53, z.TotalWeight);
                fileRow.SetSqlMoney(54, z.TotalVolWeight);
                fileRow.SetSqlMoney(55, z.DeliveryCost);
                fileRow.SetSqlMoney(56, z.DeliveryCostF);
                fileRow.SetSqlString(57, z.DeliveryCostFormatted);
                fileRow.SetSqlString(58, z.VATNo);
                fileRow.SetSqlString(59, z.ShipTo);
                // LPO is declared with room for only 10 characters, and SOReasonCode for 20; the
                // other short codes allow 50.
                fileRow.SetSqlString(60, z.LPO);

                
                // The same record object is yielded every time, and the next iteration overwrites
                // all 61 fields in place. If a caller collected the results with ToList, every
                // entry would refer to one record holding the last entity's values.
                yield return fileRow;
            }
        }

        /// <summary>
        /// Produces the same 61-column rows as CreateSqlDataRecordsForProcessDoc, with three
        /// differences. Every row takes processDocId instead of the entity's own ID. DocType is
        /// forced to the invoice-job value. Cleared is forced to true. All other columns are copied
        /// exactly as in the first method, so any change to the shared layout or ordinals has to be
        /// repeated here.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForProcessDocForInvoiceJob(IEnumerable<ProcessDocEntity> processDocEntities, string processDocId)
        {

            // Create a SqlMetaData object that describes our table type.
            SqlMetaData[] columns = new SqlMetaData[]
            {
                
                new SqlMetaData("ProcessDocID", SqlDbType.NVarChar, 50),
                 new SqlMetaData("ServiceableItemCode", SqlDbType.NVarChar, 50),
                 new SqlMetaData("JobTemplateID", SqlDbType.BigInt),
                 new SqlMetaData("OwnerCode", SqlDbType.NVarChar, 50),
                  new SqlMetaData("CustomerCode", SqlDbType.NVarChar, 50),
                  new SqlMetaData("CustomerDetails", SqlDbType.NVarChar, 2000),
                  new SqlMetaData("SystemDate", SqlDbType.DateTime),
                  new SqlMetaData("DocumentDate", SqlDbType.DateTime),
                  new SqlMetaData("RequiredDate", SqlDbType.DateTime),
                  new SqlMetaData("ReferenceNumber", SqlDbType.NVarChar,50),
                  new SqlMetaData("AddInfo",   SqlDbType.NVarChar,50),
                  new SqlMetaData("Technician", SqlDbType.NVarChar,50),
                  new SqlMetaData("SalesName", SqlDbType.NVarChar,50),
                  new SqlMetaData("Dept", SqlDbType.Int),
                  new SqlMetaData("DocType", SqlDbType.Int),
                  new SqlMetaData("InventoryTotal",SqlDbType.Money),
                  new SqlMetaData("LabourTotal", SqlDbType.Money),
                  new SqlMetaData("BuyOutsTotal", SqlDbType.Money),
                  new SqlMetaData("RecoveryTotal", SqlDbType.Money),
                  new SqlMetaData("InventoryTotalF", SqlDbType.Money),
                  new SqlMetaData("LabourTotalF", SqlDbType.Money),
                  new SqlMetaData("BuyOutsTotalF", SqlDbType.Money),
                  new SqlMetaData("RecoveryTotalF", SqlDbType.Money),
                  new SqlMetaData("Term", SqlDbType.NVarChar, 50),
                  new SqlMetaData("SubTotal", SqlDbType.Money),
                  new SqlMetaData("VAT", SqlDbType.Money),
                  new SqlMetaData("Total", SqlDbType.Money),
                  new SqlMetaData("IsForeign", SqlDbType.Bit),
                  new SqlMetaData("SubTotalF", SqlDbType.Money),
                  new SqlMetaData("VATF", SqlDbType.Money),
                  new SqlMetaData("TotalF", SqlDbType.Money),
                  new SqlMetaData("IsFromQuote",SqlDbType.Bit),
                  new SqlMetaData("QuoteDocID",SqlDbType.NVarChar,50),
                  new SqlMetaData("Notes",SqlDbType.NVarChar,SqlMetaData.Max),
                  new SqlMetaData("Printed",SqlDbType.Bit),
                  new SqlMetaData("Emailed", SqlDbType.Bit),
                  new SqlMetaData("Cleared", SqlDbType.Bit),
                  new SqlMetaData("Currency", SqlDbType.NVarChar, 50),
                  new SqlMetaData("DiscPerc", SqlDbType.Decimal, 18,4),
                  new SqlMetaData("DiscAmt", SqlDbType.Decimal, 18,4),
                  new SqlMetaData("DiscAmtF", SqlDbType.Decimal, 18,4),
                  new SqlMetaData("RevisionNumber", SqlDbType.Int),
                  new SqlMetaData("Exchange", SqlDbType.Decimal, 18,6),
                  new SqlMetaData("SubFormated", SqlDbType.NVarChar, 50),
                  new SqlMetaData("VATFormatted", SqlDbType.NVarChar, 50),
                  new SqlMetaData("TotFormatted", SqlDbType.NVarChar, 50),
                  new SqlMetaData("DiscFormatted", SqlDbType.NVarChar, 50),
                  new SqlMetaData("CreatedDate", SqlDbType.DateTime),
                  new SqlMetaData("UpdatedDate", SqlDbType.DateTime),
                  new SqlMetaData("CreatedBy", SqlDbType.NVarChar, 50),
                  new SqlMetaData("UpdatedBy", SqlDbType.NVarChar, 50),
                  new SqlMetaData("SOReasonCode", SqlDbType.NVarChar, 20),
                  new SqlMetaData("DelMethodCode", SqlDbType.NVarChar, 50),
                  new SqlMetaData("TotalWeight", SqlDbType.Money),
                  new SqlMetaData("TotalVolWeight", SqlDbType.Money),
                  new SqlMetaData("DeliveryCost", SqlDbType.Money),
                  new SqlMetaData("DeliveryCostF", SqlDbType.Money),
                  new SqlMetaData("DeliveryCostFormatted", SqlDbType.NVarChar, 50),
                  new SqlMetaData("VATNo", SqlDbType.NVarChar, 50),
                  new SqlMetaData("ShipTo",SqlDbType.NVarChar, 2000),
                  new SqlMetaData("LPO",SqlDbType.NVarChar, 10)
                

            };

            // Create an SqlDataRecord object that represents a single row.
            // Assign a value to each column of the row. When the row is 
            // returned by the iterator, its values will be sent to the server. 
            // Create one for each additional row that you want to send.
            SqlDataRecord fileRow = new SqlDataRecord(columns);

            // As in the first method, ToList snapshots the input on first enumeration, and an
            // empty input yields nothing.
            foreach (ProcessDocEntity z in processDocEntities.ToList())
            {
                // Every row gets the caller's processDocId. With three entities, all three rows
                // carry that one ID, and their own ProcessDocID values are never read.
                fileRow.SetSqlString(0, processDocId);
                fileRow.SetSqlString(1, z.ServiceableItemCode);
                fileRow.SetSqlInt64(2, Convert.ToInt64(z.JobTemplateID));
                fileRow.SetSqlString(3, z.OwnerCode);
                fileRow.SetSqlString(4, z.CustomerCode);
                fileRow.SetSqlString(5, z.CustomerDetails);
                fileRow.SetSqlDateTime(6, z.SystemDate);
                fileRow.SetSqlDateTime(7, z.DocumentDate);
                fileRow.SetSqlDateTime(8, z.RequiredDate);
                fileRow.SetSqlString(9, z.ReferenceNumber);
                fileRow.SetSqlString(10, z.AddInfo);
                fileRow.SetSqlString(11, z.Technician);
                fileRow.SetSqlString(12, z.SalesName);
                fileRow.SetSqlInt32(13, Convert.ToInt32(z.Dept));
                // The value comes from the invoice-job document type rather than z.DocType, so a quotation
                // entity is stored as an invoice whatever its own type.
                fileRow.SetSqlInt32(14, (int)Palladium.Common.Enums.WSTransactionType.InvoiceJob); // auto set as invoice,rather than quotation
                fileRow.SetSqlMoney(15, z.InventoryTotal);
                fileRow.SetSqlMoney(16, z.LabourTotal);
                fileRow.SetSqlMoney(17, z.BuyOutsTotal);
                fileRow.SetSqlMoney(18, z.RecoveryTotal);
                fileRow.SetSqlMoney(19, z.InventoryTotalF);
                fileRow.SetSqlMoney(20, z.LabourTotalF);
                fileRow.SetSqlMoney(21, z.BuyOutsTotalF);
                fileRow.SetSqlMoney(22, z.RecoveryTotalF);
                fileRow.SetSqlString(23, z.Term);
                fileRow.SetSqlMoney(24, z.SubTotal);
                fileRow.SetSqlMoney(25, z.VAT);
                fileRow.SetSqlMoney(26, z.Total);
                fileRow.SetSqlBoolean(27, z.IsForeign);
                fileRow.SetSqlMoney(28, z.SubTotalF);
                fileRow.SetSqlMoney(29, z.VATF);
                fileRow.SetSqlMoney(30, z.TotalF);
                fileRow.SetSqlBoolean(31, z.IsFromQuote);
                fileRow.SetSqlString(32, z.QuoteDocID == null ? String.Empty : z.QuoteDocID);
                fileRow.SetSqlString(33, z.Notes);
                fileRow.SetSqlBoolean(34, z.Printed);
                fileRow.SetSqlBoolean(35, z.Emailed);
                // Printed and Emailed above still come from the entity. Only Cleared and DocType
                // are overridden, so the entity's own Cleared value is never written by this
                // method.
                fileRow.SetSqlBoolean(36, true);// cleared so it moves directly to invoices
                fileRow.SetSqlString(37, z.Currency);
                fileRow.SetSqlDecimal(38, z.DiscPerc);
                fileRow.SetSqlDecimal(39, z.DiscAmt);
                fileRow.SetSqlDecimal(40, z.DiscAmtF);
                fileRow.SetSqlInt32(41, z.RevisionNumber);
                fileRow.SetSqlDecimal(42, Convert.ToDecimal(z.Exchange));
                fileRow.SetSqlString(43, z.SubFormated);
                fileRow.SetSqlString(44, z.VATFormatted);
                fileRow.SetSqlString(45, z.TotFormatted);
                fileRow.SetSqlString(46, z.DiscFormatted);
                fileRow.SetSqlDateTime(47, z.CreatedDate);
                fileRow.SetSqlDateTime(48, z.UpdatedDate);
                fileRow.SetSqlString(49, z.CreatedBy);
                fileRow.SetSqlString(50, z.UpdatedBy);
                // The same null-to-empty substitution as in the first method applies to
                // QuoteDocID, SOReasonCode and DelMethodCode.
                fileRow.SetSqlString(51, z.SOReasonCode == null ? String.Empty : z.SOReasonCode);
                fileRow.SetSqlString(52, z.DelMethodCode == null ? String.Empty : z.DelMethodCode);
                fileRow.SetSqlMoney(53, z.TotalWeight);
                fileRow.SetSqlMoney(54, z.TotalVolWeight);
                fileRow.SetSqlMoney(55, z.DeliveryCost);
                fileRow.SetSqlMoney(56, z.DeliveryCostF);
                fileRow.SetSqlString(57, z.DeliveryCostFormatted);
                fileRow.SetSqlString(58, z.VATNo);
                fileRow.SetSqlString(59, z.ShipTo);
                // ShipTo and CustomerDetails are the wide text columns at 2000 characters, and
                // Notes is declared unbounded with SqlMetaData.Max.
                fileRow.SetSqlString(60, z.LPO);

             
                // The shared record rule applies here too: the yielded instance is overwritten as
                // soon as the consumer requests the next row.
                yield return fileRow;
            }
        }
    }
}
