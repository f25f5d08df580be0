/*
 * Part of the sales service. It reads customer address details and ERP/POS option rows for the
 * sales invoice screen, and turns in-memory invoice data into streams of SqlDataRecord rows. These
 * row streams cover journal cost-centre lines, invoice detail lines, serial/lot lines, BOM serial
 * lines and split payments. Each row builder declares a fixed column schema with SqlMetaData and
 * fills the columns by ordinal, so the order of the schema array and the setter indexes must stay
 * in step. The builders are lazy iterators that reuse one record object, so a consumer must read
 * each row before asking for the next.
 */
using System;

using System.Collections.Generic;
using Palladium.Entities;
using Palladium.Common;
using System.Data;
using System.Data.Entity;
using System.Data.SqlTypes;
using Palladium.Model;
using ExcelLibrary;
using System.Linq;
using Palladium.BusinessService.HelperService;
using Microsoft.SqlServer.Server;

namespace Palladium.BusinessService.AccountsReceivable
{
   public partial class SalesService:BaseService
    {
        

        /// <summary>
        ///Get al the customer details on the sales invoice screen
        /// </summary>
        /// <param name="customerNumber"></param>
        /// <returns></returns>
        public IEnumerable<CustomerEntity> GetCustomerDetails(string customerNumber)
        {
            try
            {
                IEnumerable<CustomerEntity> customers;

                IQueryable<CustomerEntity> dataCustomer;

                    // Matches rows whose strCustName equals the argument exactly. The projection
                    // into CustomerEntity is part of the query, so only the listed columns are
                    // read. The query is deferred; nothing reaches the database until ToList
                    // below.
                    dataCustomer = _dBContext.Repository<tblCustomer>().Table()
                         .Where(i => i.strCustName == customerNumber).Select(x => new CustomerEntity
                         {
                             CustomerName = x.strCustName,
                             Description = x.strCustDesc,
                             Street1 = x.strStreet1,
                             Street2 = x.strStreet2,
                             Suburb = x.strSuburb,
                             City = x.strCity,
                             Province = x.strProvince,
                             Postal = x.strPostal,
                             Country = x.strCountry,
                             Phone = x.strPhone
                         });

                // Materialising here runs the query inside the try block, so database errors are
                // raised from this call. The caller gets a fixed list: enumerating it later runs
                // no further query. If no customer matches, the list is empty, not null.
                customers = dataCustomer.ToList();
                 return customers;
               
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<POSOptEntity> GetPOSOptEntity()
        {
            try
            {
                // Fetches the GetERPInformation result into a DataTable over the context's
                // connection string, passing null for parameters. ConvertToList then maps the rows
                // into POSOptEntity objects. Every row that comes back is returned, so callers
                // choose which option row to use.
                return ADONetOperations.ConvertToList<POSOptEntity>(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetERPInformation", null));

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds one seven-column row per cost-centre journal line (centre GUID, journal id, line
        /// number, amount, debit, credit, comment). As an iterator it does no work until
        /// enumerated, and an empty input yields no rows.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForCenterEnt(IEnumerable<CenterEntEntity> centerEntData)
        {
            // The position of each SqlMetaData entry is the ordinal used by the setters below:
            // CenterID is 0 and Comment is 6. Inserting or reordering a column means renumbering
            // every following setter.
            var lineSchema = new[] 
            { 
                new SqlMetaData("CenterID", SqlDbType.UniqueIdentifier),
                new SqlMetaData("JourID", SqlDbType.BigInt),
                new SqlMetaData("LineNumber", SqlDbType.Int),
                new SqlMetaData("Amount", SqlDbType.Money),
                new SqlMetaData("Debits", SqlDbType.Money),
                new SqlMetaData("Credits", SqlDbType.Money),
                new SqlMetaData("Comment", SqlDbType.NVarChar, 200),
            };

            // A single record is created once and overwritten for each line. Each yield hands back
            // the same object, so if a consumer stores the records (for example with ToList),
            // every entry ends up showing the last line's values.
            var lineRow = new SqlDataRecord(lineSchema);

            foreach (CenterEntEntity line in centerEntData)
            {
                lineRow.SetSqlGuid(0, line.CenterID);
                lineRow.SetSqlInt64(1, line.JourID);
                lineRow.SetSqlInt32(2, line.LineNumber);
                // Amount, Debits and Credits all go into Money columns, so each line carries the
                // amount alongside its debit and credit split.
                lineRow.SetSqlMoney(3, line.Amount);
                lineRow.SetSqlMoney(4, line.Debits);
                lineRow.SetSqlMoney(5, line.Credits);
                lineRow.SetSqlString(6, line.Comment);

                yield return lineRow;
            }
        }

        /// <summary>
        /// Builds one 69-column row (ordinals 0 to 68) per invoice detail line. Every input line is
        /// emitted, with no filtering. Values are written in exactly the schema order shown, and
        /// the //0, //7 and //12 markers in the schema give anchor ordinals for checking the
        /// setters.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvoiceDocDT(IEnumerable<InvoiceDocDTEntity> invoiceDocDTEntityList)
        {
            // A length of -1 declares an NVarChar(max) column; it is used for PartExtendedDesc,
            // OrdDADocID and GRVDocNum. TaxObj is declared as Image and receives raw bytes.
            // UsedQty is the only Decimal column, with precision 18 and scale 4; the other
            // quantities and amounts use Money.
            var fileSchema = new[]
            {
                new SqlMetaData("InvDocID", SqlDbType.NVarChar, 50),//0
                new SqlMetaData("LineNo" , SqlDbType.Int),
                new SqlMetaData("PartNumber" , SqlDbType.NVarChar,50),
                new SqlMetaData("Location" , SqlDbType.NVarChar,10),
                new SqlMetaData("PartDesc" , SqlDbType.NVarChar,500),
                new SqlMetaData("Qty",SqlDbType.Money),
                new SqlMetaData("Unit" , SqlDbType.NVarChar,15),
                new SqlMetaData("Type" , SqlDbType.TinyInt),//7
                new SqlMetaData("PriceEaExc",SqlDbType.Money),
                new SqlMetaData("LineTotExc",SqlDbType.Money),
                new SqlMetaData("LineTaxAmt",SqlDbType.Money),
                new SqlMetaData("PriceEaInc" , SqlDbType.Money),
                new SqlMetaData("LineTotInc" , SqlDbType.Money),//12
                new SqlMetaData("TaxCode" , SqlDbType.NVarChar,2),
                new SqlMetaData("TaxObj" , SqlDbType.Image),
                new SqlMetaData("Currency" , SqlDbType.NVarChar,3),
                new SqlMetaData("IsForeign" , SqlDbType.Bit),
                new SqlMetaData("PriceEaExcF" , SqlDbType.Money),
                new SqlMetaData("LineTotExcF" , SqlDbType.Money),
                new SqlMetaData("LineTaxAmtF" , SqlDbType.Money),
                new SqlMetaData("EaIncTaxF" , SqlDbType.Money),
                new SqlMetaData("TotIncTaxF" , SqlDbType.Money),
                new SqlMetaData("InvField1",SqlDbType.NVarChar,100),
                new SqlMetaData("InvField2",SqlDbType.NVarChar,100),
                new SqlMetaData("InvField3",SqlDbType.NVarChar,100),
                new SqlMetaData("InvField4",SqlDbType.NVarChar,100),
                new SqlMetaData("InvField5",SqlDbType.NVarChar,100),
                new SqlMetaData("InvField6",SqlDbType.NVarChar,100),
                new SqlMetaData("LineField1",SqlDbType.NVarChar,50),
                new SqlMetaData("LineField2",SqlDbType.NVarChar,50),
                new SqlMetaData("LineField3",SqlDbType.NVarChar,50),
                new SqlMetaData("LineField4",SqlDbType.NVarChar,50),
                new SqlMetaData("LineField5",SqlDbType.NVarChar,50),
                new SqlMetaData("LineField6",SqlDbType.NVarChar,50),
                new SqlMetaData("LineField7",SqlDbType.NVarChar,50),
                new SqlMetaData("LineField8",SqlDbType.NVarChar,50),
                new SqlMetaData("LineField9",SqlDbType.NVarChar,50),
                new SqlMetaData("LineField10",SqlDbType.NVarChar,50),
                new SqlMetaData("LineField11",SqlDbType.NVarChar,50),
                new SqlMetaData("LineField12",SqlDbType.NVarChar,50),
                new SqlMetaData("LineDiscPerc",SqlDbType.Money),
                new SqlMetaData("LineDiscAmt" , SqlDbType.Money),
                new SqlMetaData("LineDiscAmtF" , SqlDbType.Money),
                new SqlMetaData("DiscountTax" , SqlDbType.Bit),
                new SqlMetaData("StockQty" , SqlDbType.Money),
                new SqlMetaData("StockUnit" , SqlDbType.NVarChar,15),
                new SqlMetaData("StandardCost" , SqlDbType.Money),
                new SqlMetaData("LastPPUnit" , SqlDbType.Money),
                new SqlMetaData("SalesName" , SqlDbType.NVarChar,50),
                new SqlMetaData("COGS" , SqlDbType.Money),
                new SqlMetaData("SOQty" , SqlDbType.Money),
                new SqlMetaData("SOQtyRemain" , SqlDbType.Money),
                new SqlMetaData("PartExtendedDesc" , SqlDbType.NVarChar, -1),
                new SqlMetaData("ItemWeight",SqlDbType.Money),
                new SqlMetaData("VolumetricWeight",SqlDbType.Money),
                new SqlMetaData("ContainerItem",SqlDbType.Bit),
                new SqlMetaData("DelCost",SqlDbType.Bit),  
                new SqlMetaData("BillingMethod",SqlDbType.Int),
                new SqlMetaData("TransactionFieldID",SqlDbType.UniqueIdentifier),
                new SqlMetaData("ContainerItemID",SqlDbType.UniqueIdentifier),
                new SqlMetaData("UsedQty",SqlDbType.Decimal,18,4),
                new SqlMetaData("IsFrom" , SqlDbType.Bit),
                new SqlMetaData("OrdDADocID" , SqlDbType.NVarChar, -1),
                new SqlMetaData("DALineNo" , SqlDbType.Int),
                new SqlMetaData("IsFromGRV" , SqlDbType.Bit),
                new SqlMetaData("GRVDocNum" , SqlDbType.NVarChar, -1),
                new SqlMetaData("GRVLineNo" , SqlDbType.Int),
                new SqlMetaData("IsCashPrice" , SqlDbType.Bit),
                new SqlMetaData("OrigDocID", SqlDbType.NVarChar,50)
            };



            // The same single-record reuse applies here: each yielded row is the same instance,
            // refilled for the next line.
            var fileRow = new SqlDataRecord(fileSchema);

            foreach (InvoiceDocDTEntity dTLst in invoiceDocDTEntityList)
            {
                fileRow.SetSqlString(0, dTLst.InvDocID);
                fileRow.SetSqlInt32(1, dTLst.LineNo);
                fileRow.SetSqlString(2, dTLst.PartNumber);
                fileRow.SetSqlString(3, dTLst.Location);
                fileRow.SetSqlString(4, dTLst.PartDesc);
                fileRow.SetSqlMoney(5, dTLst.Qty);
                fileRow.SetSqlString(6, dTLst.Unit);
                // Type is a TinyInt column written with SetSqlByte, so the value must fit a byte
                // (0 to 255).
                fileRow.SetSqlByte(7, dTLst.Type);
                fileRow.SetSqlMoney(8, dTLst.PriceEaExc);
                fileRow.SetSqlMoney(9, dTLst.LineTotExc);
                fileRow.SetSqlMoney(10, dTLst.LineTaxAmt);
                fileRow.SetSqlMoney(11, dTLst.PriceEaInc);
                fileRow.SetSqlMoney(12, dTLst.LineTotInc);
                fileRow.SetSqlString(13, dTLst.TaxCode);
                // TaxObj is written as binary into the Image-typed column declared at ordinal 14.
                fileRow.SetSqlBinary(14, dTLst.TaxObj);
                fileRow.SetSqlString(15, dTLst.Currency);
                fileRow.SetSqlBoolean(16, dTLst.IsForeign);
                fileRow.SetSqlMoney(17, dTLst.PriceEaExcF);
                fileRow.SetSqlMoney(18, dTLst.LineTotExcF);
                fileRow.SetSqlMoney(19, dTLst.LineTaxAmtF);
                fileRow.SetSqlMoney(20, dTLst.EaIncTaxF);
                fileRow.SetSqlMoney(21, dTLst.TotIncTaxF);
                fileRow.SetSqlString(22, dTLst.InvField1);
                fileRow.SetSqlString(23, dTLst.InvField2);
                fileRow.SetSqlString(24, dTLst.InvField3);
                fileRow.SetSqlString(25, dTLst.InvField4);
                fileRow.SetSqlString(26, dTLst.InvField5);
                fileRow.SetSqlString(27, dTLst.InvField6);
                fileRow.SetSqlString(28, dTLst.LineField1);
                fileRow.SetSqlString(29, dTLst.LineField2);
                fileRow.SetSqlString(30, dTLst.LineField3);
                fileRow.SetSqlString(31, dTLst.LineField4);
                fileRow.SetSqlString(32, dTLst.LineField5);
                fileRow.SetSqlString(33, dTLst.LineField6);
                fileRow.SetSqlString(34, dTLst.LineField7);
                fileRow.SetSqlString(35, dTLst.LineField8);
                fileRow.SetSqlString(36, dTLst.LineField9);
                fileRow.SetSqlString(37, dTLst.LineField10);
                fileRow.SetSqlString(38, dTLst.LineField11);
                fileRow.SetSqlString(39, dTLst.LineField12);
                fileRow.SetSqlMoney(40, dTLst.LineDiscPerc);
                fileRow.SetSqlMoney(41, dTLst.LineDiscAmt);
                fileRow.SetSqlMoney(42, dTLst.LineDiscAmtF);
                fileRow.SetSqlBoolean(43, dTLst.DiscountTax);
                fileRow.SetSqlMoney(44, dTLst.StockQty);
                fileRow.SetSqlString(45, dTLst.StockUnit);
                fileRow.SetSqlMoney(46, dTLst.StandardCost);
                fileRow.SetSqlMoney(47, dTLst.LastPPUnit);
                fileRow.SetSqlString(48, dTLst.SalesName);
                fileRow.SetSqlMoney(49, dTLst.COGS);
                fileRow.SetSqlMoney(50, dTLst.SOQty);
                fileRow.SetSqlMoney(51, dTLst.SOQtyRemain);
                fileRow.SetSqlString(52, dTLst.PartExtendedDesc);
                fileRow.SetSqlMoney(53, dTLst.ItemWeight);
                fileRow.SetSqlMoney(54, dTLst.VolumetricWeight);
                fileRow.SetSqlBoolean(55, dTLst.ContainerItem);
                fileRow.SetSqlBoolean(56, dTLst.DelCost);
                fileRow.SetSqlInt32(57, dTLst.BillingMethod);
                fileRow.SetSqlGuid(58, dTLst.TransactionFieldGUID);
                // Optional values are mapped to database NULL instead of failing: a missing
                // ContainerItemGUID becomes SqlGuid.Null, and the same pattern applies to UsedQty,
                // DALineNo and GRVLineNo below.
                fileRow.SetSqlGuid(59, dTLst.ContainerItemGUID ?? SqlGuid.Null);
                fileRow.SetSqlDecimal(60, dTLst.UsedQty ?? SqlDecimal.Null);
                fileRow.SetSqlBoolean(61, dTLst.IsFrom);
                // Both null and empty strings are sent as NULL. For example, an OrdDADocID of ""
                // arrives as NULL rather than an empty value; GRVDocNum at ordinal 65 follows the
                // same rule.
                fileRow.SetSqlString(62, !String.IsNullOrEmpty(dTLst.OrdDADocID) ? dTLst.OrdDADocID : SqlString.Null);
                fileRow.SetSqlInt32(63, dTLst.DALineNo ?? SqlInt32.Null);
                fileRow.SetSqlBoolean(64, dTLst.IsFromGRV);
                fileRow.SetSqlString(65, !String.IsNullOrEmpty(dTLst.GRVDocNum) ? dTLst.GRVDocNum : SqlString.Null);
                fileRow.SetSqlInt32(66, dTLst.GRVLineNo ?? SqlInt32.Null);
                // Convert.ToBoolean turns a null IsCashPrice into false rather than NULL, unlike
                // the nullable columns just above.
                fileRow.SetSqlBoolean(67, Convert.ToBoolean(dTLst.IsCashPrice));
                fileRow.SetSqlString(68, dTLst.OrigDocID);

                yield return fileRow;
            }


        }

        /// <summary>
        /// Builds nine-column serial/lot rows for invoice lines and is internal rather than
        /// private. Rows with a zero quantity are skipped, so the number of rows produced can be
        /// smaller than the input count.
        /// </summary>
        internal static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvoiceDocDTSerial(IEnumerable<InvoiceOrderDocDTSerialEntity> invoiceDocDTSerialEntityList)
        {
            var fileSchema = new[]
            {
                new SqlMetaData("InvDocID", SqlDbType.NVarChar, 50),//0
                new SqlMetaData("LineNo" , SqlDbType.Int),
                new SqlMetaData("SerialNumber" , SqlDbType.NVarChar,100),
                new SqlMetaData("Qty",SqlDbType.Money),
                new SqlMetaData("Unit" , SqlDbType.NVarChar,15),
                new SqlMetaData("IsExpiryDate" , SqlDbType.Bit),
                new SqlMetaData("ExpiryDate" , SqlDbType.SmallDateTime),
                new SqlMetaData("SerialLotType" , SqlDbType.Int),
                new SqlMetaData("BinID" , SqlDbType.BigInt)
            };

            var fileRow = new SqlDataRecord(fileSchema);

            foreach (InvoiceOrderDocDTSerialEntity dTSerialLst in invoiceDocDTSerialEntityList)
            {
                // Only an exact zero is dropped. Positive and negative quantities both pass; for
                // example, Qty -1 still yields a row while Qty 0 yields none.
                if (dTSerialLst.Qty != 0)
                {

                    fileRow.SetSqlString(0, dTSerialLst.InvDocID);
                    fileRow.SetSqlInt32(1, dTSerialLst.LineNo);
                    fileRow.SetSqlString(2, dTSerialLst.SerialNumber);
                    fileRow.SetSqlMoney(3, dTSerialLst.Qty);
                    fileRow.SetSqlString(4, dTSerialLst.Unit);
                    fileRow.SetSqlBoolean(5, dTSerialLst.IsExpiryDate);
                    // A missing ExpiryDate is sent as SqlDateTime.Null. Otherwise the value is
                    // converted to DateTime for the SmallDateTime column, whatever IsExpiryDate
                    // says.
                    fileRow.SetSqlDateTime(6, !dTSerialLst.ExpiryDate.HasValue ? SqlDateTime.Null : Convert.ToDateTime(dTSerialLst.ExpiryDate));
                    fileRow.SetSqlInt32(7, dTSerialLst.SerialLotType);
                    // Convert.ToInt64 turns a null BinID into 0 instead of NULL, so bin 0 and no
                    // bin arrive the same.
                    fileRow.SetSqlInt64(8, Convert.ToInt64(dTSerialLst.BinID));

                    yield return fileRow;
                }
            }


        }

        /// <summary>
        /// Same as the serial builder above, but for BOM serial lines, and it also skips
        /// zero-quantity rows. MainLineNo is inserted at ordinal 2, so every later column sits one
        /// ordinal higher than in the serial version: Qty is 4 here instead of 3, and BinID is 9
        /// instead of 8.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvoiceDocDTBOMSerial(IEnumerable<InvoiceDocDTBOMSerialEntity> invoiceDocDTBOMSerialEntityList)
        {
            var fileSchema = new[]
            {
                new SqlMetaData("InvDocID", SqlDbType.NVarChar, 50),//0
                new SqlMetaData("LineNo" , SqlDbType.Int),
                new SqlMetaData("MainLineNo" , SqlDbType.Int),
                new SqlMetaData("SerialNumber" , SqlDbType.NVarChar,100),
                new SqlMetaData("Qty",SqlDbType.Money),
                new SqlMetaData("Unit" , SqlDbType.NVarChar,15),
                new SqlMetaData("IsExpiryDate" , SqlDbType.Bit),
                new SqlMetaData("ExpiryDate" , SqlDbType.SmallDateTime),
                new SqlMetaData("SerialLotType" , SqlDbType.Int),
                new SqlMetaData("BinID" , SqlDbType.BigInt)
            };

            var fileRow = new SqlDataRecord(fileSchema);

            foreach (InvoiceDocDTBOMSerialEntity dTSerialLst in invoiceDocDTBOMSerialEntityList)
            {
                if (dTSerialLst.Qty != 0)
                {

                    fileRow.SetSqlString(0, dTSerialLst.InvDocID);
                    fileRow.SetSqlInt32(1, dTSerialLst.LineNo);
                    // MainLineNo goes between LineNo and SerialNumber; the setter indexes from
                    // here on are offset by one compared with
                    // CreateSqlDataRecordsForInvoiceDocDTSerial.
                    fileRow.SetSqlInt32(2, dTSerialLst.MainLineNo);
                    fileRow.SetSqlString(3, dTSerialLst.SerialNumber);
                    fileRow.SetSqlMoney(4, dTSerialLst.Qty);
                    fileRow.SetSqlString(5, dTSerialLst.Unit);
                    fileRow.SetSqlBoolean(6, dTSerialLst.IsExpiryDate);
                    // Same null handling as the serial rows: no ExpiryDate gives NULL, and at
                    // ordinal 9 a null BinID becomes 0.
                    fileRow.SetSqlDateTime(7, !dTSerialLst.ExpiryDate.HasValue ? SqlDateTime.Null : Convert.ToDateTime(dTSerialLst.ExpiryDate));
                    fileRow.SetSqlInt32(8, dTSerialLst.SerialLotType);
                    fileRow.SetSqlInt64(9, Convert.ToInt64(dTSerialLst.BinID));

                    yield return fileRow;
                }
            }


        }


        /// <summary>
        /// Builds one eight-column row per split-payment entry (payment type, GL number, total,
        /// reference, foreign flag, exchange rate, foreign total). Every entry is emitted,
        /// including zero totals.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvoiceDocSplitPmt(IEnumerable<InvoiceDocSplitPmtEntity> invoiceDocDTVouchersEntityList)
        {
            // Exchange is Decimal(18,6), which keeps six decimal places for the rate. Total and
            // TotalF are Money columns for the local and foreign amounts.
            var fileSchema = new[]
            {

                new SqlMetaData("InvDocID", SqlDbType.NVarChar, 50),
                new SqlMetaData("PaymentTypeName", SqlDbType.NVarChar, 20),
                new SqlMetaData("GLNumber", SqlDbType.NVarChar, 30),
                new SqlMetaData("Total", SqlDbType.Money),
                new SqlMetaData("Reference", SqlDbType.NVarChar, 100),
                new SqlMetaData("IsForeign", SqlDbType.Bit),
                new SqlMetaData("Exchange", SqlDbType.Decimal, 18, 6),
                new SqlMetaData("TotalF", SqlDbType.Money)
            };

            var fileRow = new SqlDataRecord(fileSchema);

            foreach (InvoiceDocSplitPmtEntity dTVouchersLst in invoiceDocDTVouchersEntityList)
            {
                // The entity's InvoiceDocID property fills the InvDocID column, so the document id
                // lines up with the one used in the detail and serial rows.
                fileRow.SetSqlString(0, dTVouchersLst.InvoiceDocID);
                fileRow.SetSqlString(1, dTVouchersLst.PaymentTypeName);
                fileRow.SetSqlString(2, dTVouchersLst.GLNumber);
                fileRow.SetSqlMoney(3, dTVouchersLst.Total);
                // A null Reference is sent as an empty string, not NULL, which differs from how
                // the detail rows treat their optional strings.
                fileRow.SetSqlString(4, dTVouchersLst.Reference != null ? dTVouchersLst.Reference : String.Empty);
                fileRow.SetSqlBoolean(5, dTVouchersLst.IsForeign);
                fileRow.SetSqlDecimal(6, dTVouchersLst.Exchange);
                fileRow.SetSqlMoney(7, dTVouchersLst.TotalF);
                yield return fileRow;
            }


        }

    }
}
