/*
 * Handles purchase document lines for the service. It removes discount-tax lines from a helper's
 * line list, builds the next PI, PO, DN or RQ document number, and turns entity collections into
 * sequences of SqlDataRecord rows. Each CreateSqlDataRecords iterator builds its column metadata
 * once and reuses one record, overwriting its fields for every entity before yielding it. A
 * consumer must therefore read each row before moving to the next. One GetNextDocNumber overload
 * pads a number locally, and the other picks a counter by transaction type and hands the
 * formatting to CommonFunctions.GetDocumentNumber.
 */
#region Imports
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Linq;
using System.Text;

using Microsoft.SqlServer.Server;

using Palladium.Common.Helpers;
using Palladium.Common;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.Model;

using CommonFunctions = Palladium.Common.Helpers.CommonFunctions;
#endregion

namespace Palladium.BusinessService.AccountPayable
{
    /// <summary>
    /// This is the Purchases service Class
    /// </summary>
    public partial class PurchasesService : BaseService
    {
        #region Public  Methods

        /// <summary>
        /// This method is used to Remove Discount Line
        /// </summary>
        public void RemoveDiscountLine(PurchasesHelperEntity purchasesHelperEntity)
        {
            try
            {
                PurchasesEntity line;
                // The loop condition re-reads Count on every pass, so the bound shrinks as lines
                // are removed. Lines that are not discount-tax lines stay in their original order.
                for (int i = 0; i < purchasesHelperEntity.PurchasesEntities.Count; i++)
                {
                    // ElementAt reads by position, so after a removal the same index refers to the
                    // element that moved down into the freed slot.
                    line = purchasesHelperEntity.PurchasesEntities.ElementAt(i);
                    if (line.IsDiscountTAX)
                    {
                        purchasesHelperEntity.PurchasesEntities.Remove(line);
                        // Stepping back one index makes the loop's i++ land on that shifted
                        // element instead of skipping it. Example: [A, D1, D2, B] with D1 and D2
                        // flagged. At i=1, D1 is removed and i goes back to 0, then forward to 1,
                        // where D2 now sits, so D2 is removed as well, leaving [A, B].
                        i--;
                    }
                }
            }
            catch(Exception ex) { throw ex; }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// This method is used to Get the Next Document Number
        /// </summary>
        private string GetNextDocNumber(long _nextPONumber, long addIncrement = 0, string documentNumber = "")
        {
            string nextPONumber = "";
            // The increment is applied before the digit count is taken, so the padding is sized
            // for the final number and not the stored one.
            _nextPONumber += addIncrement;
            string InsertString = string.Empty;
            // Zero-pads the number to nine digits. Example: 42 has 2 digits, so 7 zeros are added
            // and "PO" gives "PO-000000042". A nine-digit value gets no zeros. A value of ten or
            // more digits makes NumberCount negative, and the StringBuilder constructor rejects
            // that with ArgumentOutOfRangeException.
            int NumberCount = 9 - _nextPONumber.ToString().Length;
            StringBuilder bld = new StringBuilder(NumberCount);
            for (int i = 0; i < NumberCount; i++)
                bld.Append('0');
            InsertString = bld.ToString();
            // Only the first two characters of documentNumber are used, to choose the prefix; the
            // rest of it is ignored. When none of the four prefixes match, including with the
            // default empty string, the result stays "".
            if (documentNumber.StartsWith("PI"))
            {
                nextPONumber = "PI-" + InsertString + _nextPONumber.ToString();
            }
            else if (documentNumber.StartsWith("PO"))
            {
                nextPONumber = "PO-" + InsertString + _nextPONumber.ToString();
            }
            else if (documentNumber.StartsWith("DN"))
            {
                nextPONumber = "DN-" + InsertString + _nextPONumber.ToString();
            }
            else if (documentNumber.StartsWith("RQ"))
            {
                nextPONumber = "RQ-" + InsertString + _nextPONumber.ToString();
            }
            return nextPONumber;
        }

        /// <summary>
        /// Chooses the counter and prefix from TransactionType and adds addIncrement to the stored
        /// next number. It then returns the first element of the list that GetDocumentNumber
        /// produces, converted to a string, or "" when that list is null or empty.
        /// </summary>
        private string GetNextDocNumber(long addIncrement = 0, PurchasesHelperEntity purchasesHelperEntity = null)
        {
            string nextPONumber = "";
           
            // purchasesHelperEntity is read without a null check, so a caller has to pass a helper
            // even though the parameter has a default.
            switch (purchasesHelperEntity.TransactionType)
            {
                case (byte)Common.Enums.TransactionType.PurchaseOrder:
                    {
                        // Uses NextPONumber with the "PO-" prefix, passing "PurchaseOrder" for
                        // both name arguments of GetDocumentNumber.
                        ArrayList nextDocNumber = CommonFunctions.GetDocumentNumber(purchasesHelperEntity.NextPONumber  + addIncrement, string.Empty, "PO-", "PurchaseOrder", "PurchaseOrder");
                        if (nextDocNumber != null && nextDocNumber.Count > 0)
                        {
                            nextPONumber = Convert.ToString(nextDocNumber[0]);
                        }
                        return nextPONumber;
                    }
                case (byte)Common.Enums.TransactionType.Requisition:
                    {
                        // Same pattern as the purchase order case, using the requisition counter
                        // NextRQNumber and the "RQ-" prefix.
                        ArrayList nextDocNumber = CommonFunctions.GetDocumentNumber(purchasesHelperEntity.NextRQNumber  + addIncrement, string.Empty, "RQ-", "Requisition", "Requisition");
                        if (nextDocNumber != null && nextDocNumber.Count > 0)
                        {
                            nextPONumber = Convert.ToString(nextDocNumber[0]);
                        }
                        return nextPONumber;
                    }
                case (byte)Common.Enums.TransactionType.Debit_Note:
                    {
                        // Debit notes use the NextDNNumber counter, and the default branch below
                        // reuses that counter for negative documents.
                        ArrayList nextDocNumber = CommonFunctions.GetDocumentNumber(purchasesHelperEntity.NextDNNumber + addIncrement, string.Empty, "DN-", "PurchaseReturns", "PurchaseReturns");
                        if (nextDocNumber != null && nextDocNumber.Count > 0)
                        {
                            nextPONumber = Convert.ToString(nextDocNumber[0]);
                        }
                        return nextPONumber;
                    }
                // Every other transaction type is numbered as an invoice or a return, depending on
                // the sign of the document.
                default:
                    {
                        // Takes the quantity of the first line only, or 0 when there are no lines,
                        // to decide how a zero-total document is classified.
                        decimal iQty = purchasesHelperEntity.PurchasesEntities.FirstOrDefault() != null ? purchasesHelperEntity.PurchasesEntities.FirstOrDefault().Qty : 0;
                        // A positive total, or a zero total whose first line quantity is not
                        // negative, gets a PI number. Examples: Total 100 gives PI. Total 0 with
                        // no lines gives iQty 0 and so PI. Total 0 with a first line quantity of
                        // -2 falls to the DN branch, and so does Total -50.
                        if (purchasesHelperEntity.Total > 0 || (purchasesHelperEntity.Total == 0 && iQty >= 0))
                        {
                            ArrayList nextDocNumber = CommonFunctions.GetDocumentNumber(purchasesHelperEntity.NextPINumber + addIncrement, string.Empty, "PI-", "PurchaseInvoice", "PurchaseInvoice");
                            if (nextDocNumber != null && nextDocNumber.Count > 0)
                            {
                                nextPONumber = Convert.ToString(nextDocNumber[0]);
                            }
                            return nextPONumber;
                        }
                        else
                        {
                            // This branch builds the same DN number as the Debit_Note case, from
                            // NextDNNumber plus the increment.
                            ArrayList nextDocNumber = CommonFunctions.GetDocumentNumber(purchasesHelperEntity.NextDNNumber + addIncrement, string.Empty, "DN-", "PurchaseReturns", "PurchaseReturns");
                            if (nextDocNumber != null && nextDocNumber.Count > 0)
                            {
                                nextPONumber = Convert.ToString(nextDocNumber[0]);
                            }
                            return nextPONumber;
                        }
                    }
            }
        }

        /// <summary>
        /// This is an iterator, so nothing runs until the result is enumerated. It creates 56
        /// column definitions and a single SqlDataRecord, then overwrites all 56 ordinals for each
        /// entity and yields that same instance. Anything that keeps references to earlier rows
        /// will see only the latest entity's values.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForOrderDocPDT(IEnumerable<OrderDocPDTEntity> OrderDocPDTEntityList)
        {
            // Create a SqlMetaData object for every column in the table
            SqlMetaData fileDescRecord = new SqlMetaData("OrdPDocID", SqlDbType.NVarChar, 50);
            // Column order is positional. The order of the SqlMetaData array below must match the
            // ordinal used in each Set call, or values go into the wrong column or fail type
            // checks.
            SqlMetaData lineRef = new SqlMetaData("LineNo", SqlDbType.Int);
            SqlMetaData partNum = new SqlMetaData("PartNumber", SqlDbType.NVarChar, 50);
            SqlMetaData location = new SqlMetaData("Location", SqlDbType.NVarChar, 10);
            SqlMetaData partDesc = new SqlMetaData("PartDesc", SqlDbType.NVarChar, 500);
            SqlMetaData buyQty = new SqlMetaData("BuyQty", SqlDbType.Money);
            SqlMetaData buyQtyRemain = new SqlMetaData("BuyQtyRemain", SqlDbType.Money);
            SqlMetaData unit = new SqlMetaData("BuyUnit", SqlDbType.NVarChar, 15);
            SqlMetaData stockQty = new SqlMetaData("StockQty", SqlDbType.Money);
            SqlMetaData stockQtyRemain = new SqlMetaData("StockQtyRemain", SqlDbType.Money);
            SqlMetaData stockUnit = new SqlMetaData("StockUnit", SqlDbType.NVarChar, 15);
            SqlMetaData type = new SqlMetaData("Type", SqlDbType.TinyInt);
            SqlMetaData priceEaExc = new SqlMetaData("PriceEaExc", SqlDbType.Money);
            SqlMetaData lineTotExc = new SqlMetaData("LineTotExc", SqlDbType.Money);
            SqlMetaData lineTaxAmt = new SqlMetaData("LineTaxAmt", SqlDbType.Money);
            SqlMetaData taxCode = new SqlMetaData("TaxCode", SqlDbType.NVarChar, 2);
            SqlMetaData EaIncTax = new SqlMetaData("EaIncTax", SqlDbType.Money);
            SqlMetaData TotIncTax = new SqlMetaData("TotIncTax", SqlDbType.Money);
            // This column is declared as Image and is filled through SetSqlBinary at ordinal 18.
            SqlMetaData TaxObj = new SqlMetaData("TaxObj", SqlDbType.Image);
            SqlMetaData Curr = new SqlMetaData("Currency", SqlDbType.NVarChar, 3);
            SqlMetaData IsForeign = new SqlMetaData("IsForeign", SqlDbType.Bit);
            SqlMetaData PriceEaExcF = new SqlMetaData("PriceEaExcF", SqlDbType.Money);
            SqlMetaData LineTotExcF = new SqlMetaData("LineTotExcF", SqlDbType.Money);
            SqlMetaData LineTaxAmtF = new SqlMetaData("LineTaxAmtF", SqlDbType.Money);
            SqlMetaData EaIncTaxF = new SqlMetaData("EaIncTaxF", SqlDbType.Money);
            SqlMetaData TotIncTaxF = new SqlMetaData("TotIncTaxF", SqlDbType.Money);
            SqlMetaData invField1 = new SqlMetaData("InvField1", SqlDbType.NVarChar, 100);
            SqlMetaData invField2 = new SqlMetaData("InvField2", SqlDbType.NVarChar, 100);
            SqlMetaData invField3 = new SqlMetaData("InvField3", SqlDbType.NVarChar, 100);
            SqlMetaData invField4 = new SqlMetaData("InvField4", SqlDbType.NVarChar, 100);
            SqlMetaData invField5 = new SqlMetaData("InvField5", SqlDbType.NVarChar, 100);
            SqlMetaData invField6 = new SqlMetaData("InvField6", SqlDbType.NVarChar, 100);
            SqlMetaData lineField1 = new SqlMetaData("LineField1", SqlDbType.NVarChar, 50);
            SqlMetaData lineField2 = new SqlMetaData("LineField2", SqlDbType.NVarChar, 50);
            SqlMetaData lineField3 = new SqlMetaData("LineField3", SqlDbType.NVarChar, 50);
            SqlMetaData lineField4 = new SqlMetaData("LineField4", SqlDbType.NVarChar, 50);
            SqlMetaData lineField5 = new SqlMetaData("LineField5", SqlDbType.NVarChar, 50);
            SqlMetaData lineField6 = new SqlMetaData("LineField6", SqlDbType.NVarChar, 50);
            SqlMetaData lineField7 = new SqlMetaData("LineField7", SqlDbType.NVarChar, 50);
            SqlMetaData lineField8 = new SqlMetaData("LineField8", SqlDbType.NVarChar, 50);
            SqlMetaData lineField9 = new SqlMetaData("LineField9", SqlDbType.NVarChar, 50);
            SqlMetaData lineField10 = new SqlMetaData("LineField10", SqlDbType.NVarChar, 50);
            SqlMetaData lineField11 = new SqlMetaData("LineField11", SqlDbType.NVarChar, 50);
            SqlMetaData lineField12 = new SqlMetaData("LineField12", SqlDbType.NVarChar, 50);
            SqlMetaData lineDiscPerc = new SqlMetaData("LineDiscPerc", SqlDbType.Money);
            SqlMetaData lineDiscAmt = new SqlMetaData("LineDiscAmt", SqlDbType.Money);
            SqlMetaData LineDiscAmtF = new SqlMetaData("LineDiscAmtF", SqlDbType.Money);
            SqlMetaData DiscountTax = new SqlMetaData("DiscountTax", SqlDbType.Bit);
            SqlMetaData OrdSODocID = new SqlMetaData("OrdSODocID", SqlDbType.NVarChar, 50);
            // A max length of -1 is SqlMetaData's marker for NVARCHAR(MAX), so the extended
            // description has no fixed size limit.
            SqlMetaData PartExtendedDesc = new SqlMetaData("PartExtendedDesc", SqlDbType.NVarChar, -1);
            SqlMetaData ItemWeight = new SqlMetaData("ItemWeight", SqlDbType.Money);
            SqlMetaData VolmetricWeight = new SqlMetaData("VolumetricWeight", SqlDbType.Money);
            // This is a UniqueIdentifier column, which SetSqlGuid fills at ordinal 52.
            SqlMetaData TransactionFieldID = new SqlMetaData("TransactionFieldID", SqlDbType.UniqueIdentifier);
            SqlMetaData SODocItemLineNo = new SqlMetaData("SODocItemLineNo", SqlDbType.Int);
            SqlMetaData ProcessJobDocID = new SqlMetaData("ProcessJobDocID", SqlDbType.NVarChar, 50);
            SqlMetaData PJDocItemLineNo = new SqlMetaData("PJDocItemLineNo", SqlDbType.Int);

            // Create an SqlDataRecord object that uses the preceding SqlMetaData:
            SqlDataRecord fileRow = new SqlDataRecord(new SqlMetaData[] { fileDescRecord, lineRef, partNum,location, partDesc, buyQty,buyQtyRemain, unit, stockQty, stockQtyRemain, stockUnit, type,
                        priceEaExc, lineTotExc, lineTaxAmt, taxCode, EaIncTax, TotIncTax, TaxObj, Curr, IsForeign, PriceEaExcF, LineTotExcF, LineTaxAmtF, EaIncTaxF, TotIncTaxF, invField1,
                        invField2, invField3, invField4, invField5, invField6, lineField1, lineField2, lineField3, lineField4, lineField5, lineField6, lineField7, lineField8, lineField9, lineField10,
                        lineField11, lineField12, lineDiscPerc, lineDiscAmt, LineDiscAmtF, DiscountTax, OrdSODocID, PartExtendedDesc, ItemWeight, VolmetricWeight, TransactionFieldID, SODocItemLineNo, ProcessJobDocID, PJDocItemLineNo });

            // Loop over the sequence 
            foreach (OrderDocPDTEntity file in OrderDocPDTEntityList)
            {
                // Ordinals 0 to 55 follow the metadata array one for one. Each Set method has to
                // match the SqlDbType declared for its column.
                fileRow.SetSqlString(0, file.OrdPDocID);
                fileRow.SetSqlInt32(1, file.LineNo);
                fileRow.SetSqlString(2, file.PartNumber);
                fileRow.SetSqlString(3, file.Location);
                fileRow.SetSqlString(4, file.PartDesc);
                fileRow.SetSqlMoney(5, file.BuyQty);
                // The BuyQtyRemain column is filled from BuyQty, so every row leaves here with its
                // remaining buy quantity equal to the full quantity.
                fileRow.SetSqlMoney(6, file.BuyQty);
                fileRow.SetSqlString(7, file.BuyUnit);
                fileRow.SetSqlMoney(8, file.StockQty);
                // In the same way, StockQtyRemain is written from StockQty.
                fileRow.SetSqlMoney(9, file.StockQty);
                fileRow.SetSqlString(10, file.StockUnit);
                // Type is declared TinyInt, so it is written through SetSqlByte.
                fileRow.SetSqlByte(11, file.Type);
                fileRow.SetSqlMoney(12, file.PriceEaExc);
                fileRow.SetSqlMoney(13, file.LineTotExc);
                fileRow.SetSqlMoney(14, file.LineTaxAmt);
                fileRow.SetSqlString(15, file.TaxCode);
                fileRow.SetSqlMoney(16, file.EaIncTax);
                fileRow.SetSqlMoney(17, file.TotIncTax);
                fileRow.SetSqlBinary(18, file.TaxObj);
                fileRow.SetSqlString(19, file.Currency);
                fileRow.SetSqlBoolean(20, file.IsForeign);
                fileRow.SetSqlMoney(21, file.PriceEaExcF);
                fileRow.SetSqlMoney(22, file.LineTotExcF);
                fileRow.SetSqlMoney(23, file.LineTaxAmtF);
                fileRow.SetSqlMoney(24, file.EaIncTaxF);
                fileRow.SetSqlMoney(25, file.TotIncTaxF);
                fileRow.SetSqlString(26, file.InvField1);
                fileRow.SetSqlString(27, file.InvField2);
                fileRow.SetSqlString(28, file.InvField3);
                fileRow.SetSqlString(29, file.InvField4);
                fileRow.SetSqlString(30, file.InvField5);
                fileRow.SetSqlString(31, file.InvField6);
                fileRow.SetSqlString(32, file.LineField1);
                fileRow.SetSqlString(33, file.LineField2);
                fileRow.SetSqlString(34, file.LineField3);
                fileRow.SetSqlString(35, file.LineField4);
                fileRow.SetSqlString(36, file.LineField5);
                fileRow.SetSqlString(37, file.LineField6);
                fileRow.SetSqlString(38, file.LineField7);
                fileRow.SetSqlString(39, file.LineField8);
                fileRow.SetSqlString(40, file.LineField9);
                fileRow.SetSqlString(41, file.LineField10);
                fileRow.SetSqlString(42, file.LineField11);
                fileRow.SetSqlString(43, file.LineField12);
                fileRow.SetSqlMoney(44, file.LineDiscPerc);
                fileRow.SetSqlMoney(45, file.LineDiscAmt);
                fileRow.SetSqlMoney(46, file.LineDiscAmtF);
                fileRow.SetSqlBoolean(47, file.DiscountTax);
                fileRow.SetSqlString(48, file.OrdSODocID);
                fileRow.SetSqlString(49, file.PartExtendedDesc);
                fileRow.SetSqlMoney(50, file.ItemWeight);
                fileRow.SetSqlMoney(51, file.VolumetricWeight);
                fileRow.SetSqlGuid(52, file.TransactionFieldID);
                // When the nullable sales-order line number has no value, the column gets
                // SqlInt32.Null. Otherwise the value is unwrapped to int and then cast.
                fileRow.SetSqlInt32(53, file.SODocItemLineNo == null ? SqlInt32.Null : (SqlInt32)(int)file.SODocItemLineNo);
                fileRow.SetSqlString(54, file.ProcessJobDocID);
                // The process-job line number uses the same null-to-SqlInt32.Null mapping as
                // SODocItemLineNo.
                fileRow.SetSqlInt32(55, file.PJDocItemLineNo == null ? SqlInt32.Null : (SqlInt32)(int)file.PJDocItemLineNo);

                // Yield the row to create the stream.
                yield return fileRow;
            }
        }


        /// <summary>
        /// Yields one reused three-column record per project link. The entity's InvOrdDocID is
        /// written into the column named OrdPDocID.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForOrderDocPDTPrj(IEnumerable<InvOrderDocDTPrjEntity> orderDocDTPrjList)
        {
            // Create a SqlMetaData object for every column in the table
            SqlMetaData fileDescRecord = new SqlMetaData("OrdPDocID", SqlDbType.NVarChar, 50);
            SqlMetaData lineRef = new SqlMetaData("LineNo", SqlDbType.Int);
            SqlMetaData projNumber = new SqlMetaData("ProjNumber", SqlDbType.NVarChar, 50);

            // Create an SqlDataRecord object that uses the preceding SqlMetaData:
            SqlDataRecord fileRow = new SqlDataRecord(new SqlMetaData[] { fileDescRecord, lineRef, projNumber });

            // Loop over the sequence 
            foreach (InvOrderDocDTPrjEntity file in orderDocDTPrjList)
            {
                fileRow.SetSqlString(0, file.InvOrdDocID);
                fileRow.SetSqlInt32(1, file.LineNo);
                fileRow.SetSqlString(2, file.ProjNumber);
                // Yield the row to create the stream.
                yield return fileRow;
            }
        }

        /// <summary>
        /// Yields one reused eight-column record per serial or lot entry of an order line. The
        /// document ID goes into a column named OrdDocID, not OrdPDocID.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForSerial(IEnumerable<OrderDocDTSerialEntity> orderDocDTSerialEntityList)
        {
            // Create a SqlMetaData object for every column in the table
            SqlMetaData fileDescRecord = new SqlMetaData("OrdDocID", SqlDbType.NVarChar, 50);
            SqlMetaData lineRef = new SqlMetaData("LineNo", SqlDbType.Int);
            SqlMetaData serialNumber = new SqlMetaData("SerialNumber", SqlDbType.NVarChar, 100);
            SqlMetaData qty = new SqlMetaData("Qty", SqlDbType.Money);
            // Despite its variable name, this is the Unit column at ordinal 4.
            SqlMetaData uint15 = new SqlMetaData("Unit", SqlDbType.NVarChar, 15);
            SqlMetaData isExpiryDate = new SqlMetaData("IsExpiryDate", SqlDbType.Bit);
            // This column is SmallDateTime, which covers a narrower date range than DateTime.
            SqlMetaData expiryDate = new SqlMetaData("ExpiryDate", SqlDbType.SmallDateTime);
            SqlMetaData serialLotType = new SqlMetaData("SerialLotType", SqlDbType.Int);

            // Create an SqlDataRecord object that uses the preceding SqlMetaData:
            SqlDataRecord fileRow = new SqlDataRecord(new SqlMetaData[] { fileDescRecord, lineRef, serialNumber, qty, uint15, isExpiryDate, expiryDate, serialLotType });

            // Loop over the sequence 
            foreach (OrderDocDTSerialEntity file in orderDocDTSerialEntityList)
            {
                fileRow.SetSqlString(0, file.OrdDocID);
                fileRow.SetSqlInt32(1, file.LineNo);
                fileRow.SetSqlString(2, file.SerialNumber);
                fileRow.SetSqlMoney(3, file.Qty);
                fileRow.SetSqlString(4, file.Unit);
                fileRow.SetSqlBoolean(5, file.IsExpiryDate);
                // A null expiry date becomes SqlDateTime.Null. Any other value goes through
                // Convert.ToDateTime before it is stored.
                fileRow.SetSqlDateTime(6, (file.ExpiryDate == null) ? SqlDateTime.Null : Convert.ToDateTime(file.ExpiryDate));
                fileRow.SetSqlInt32(7, file.SerialLotType);

                // Yield the row to create the stream.
                yield return fileRow;
            }
        }

        /// <summary>
        /// Yields one reused eight-column record per dimension cell. Each cell is keyed by document
        /// ID, document line, dimension line and column number.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForDimensions(IEnumerable<InvoiceDocDimensionsEntity> invoiceDocDimensionsEntityList)
        {
            // Create a SqlMetaData object for every column in the table
            SqlMetaData invDocID = new SqlMetaData("InvDocID", SqlDbType.NVarChar, 100);
            SqlMetaData docLineNo = new SqlMetaData("DocLineNo", SqlDbType.Int);
            SqlMetaData dimLineNo = new SqlMetaData("DimLineNo", SqlDbType.Int);
            SqlMetaData dimColNo = new SqlMetaData("DimColNo", SqlDbType.Int);
            SqlMetaData value = new SqlMetaData("Value", SqlDbType.Money);
            SqlMetaData dimColHeading = new SqlMetaData("DimColHeading", SqlDbType.NVarChar, 200);
            SqlMetaData isVisible = new SqlMetaData("IsVisible", SqlDbType.Bit);
            SqlMetaData isAllowEditing = new SqlMetaData("IsAllowEditing", SqlDbType.Bit);
            // Create an SqlDataRecord object that uses the preceding SqlMetaData:
            SqlDataRecord fileRow = new SqlDataRecord(new SqlMetaData[] { invDocID, docLineNo, dimLineNo, dimColNo, value,dimColHeading,isVisible, isAllowEditing });

            // Loop over the sequence 
            foreach (InvoiceDocDimensionsEntity file in invoiceDocDimensionsEntityList)
            {
                fileRow.SetSqlString(0, file.InvDocID);
                fileRow.SetSqlInt32(1, file.DocLineNo);
                fileRow.SetSqlInt32(2, file.DimLineNo);
                fileRow.SetSqlInt32(3, file.DimColNo);
                // The cell value is written as Money, regardless of what the dimension column
                // represents.
                fileRow.SetSqlMoney(4, file.Value);
                fileRow.SetSqlString(5, file.DimColHeading);
                fileRow.SetSqlBoolean(6, file.IsVisible);
                fileRow.SetSqlBoolean(7, file.IsAllowEditing);

                // Yield the row to create the stream.
                yield return fileRow;
            }
        }
        /// <summary>
        /// Yields one reused 18-column budget record per entity. Several variable names do not
        /// match the column they define (deptName is TransactionType, projName is DocNumber,
        /// accountName is Date and startDate is PeriodBudget). Only the array position decides the
        /// column.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForCapexBudgetInfo(IEnumerable<InvPurchaseTargetBudgetInfoEntity> invPurchaseTargetBudgetInfoEntityList)
        {
            SqlMetaData partno = new SqlMetaData("PartNumber", SqlDbType.NVarChar, 100);
            SqlMetaData desc = new SqlMetaData("Desc", SqlDbType.NVarChar, 1000);
            SqlMetaData lineno = new SqlMetaData("LineNo", SqlDbType.Int);
            SqlMetaData deptName = new SqlMetaData("TransactionType", SqlDbType.NVarChar, 50);
            SqlMetaData projName = new SqlMetaData("DocNumber", SqlDbType.NVarChar, 100);
            // This SqlMetaData defines the Date column at ordinal 5, which SetSqlDateTime fills
            // from file.Date.
            SqlMetaData accountName = new SqlMetaData("Date", SqlDbType.DateTime);
            SqlMetaData startDate = new SqlMetaData("PeriodBudget", SqlDbType.Money);
            SqlMetaData periodCommitment = new SqlMetaData("PeriodCommitment", SqlDbType.Money);
            SqlMetaData periodVariance = new SqlMetaData("PeriodVariance", SqlDbType.Money);
            SqlMetaData yearToDateBudget = new SqlMetaData("YearToDateBudget", SqlDbType.Money);
            SqlMetaData yearToDateCommitment = new SqlMetaData("YearToDateCommitment", SqlDbType.Money);
            SqlMetaData yearToDateVariance = new SqlMetaData("YearToDateVariance", SqlDbType.Money);
            SqlMetaData vendorName = new SqlMetaData("VendName", SqlDbType.NVarChar, 100);
            SqlMetaData amount = new SqlMetaData("Amount", SqlDbType.Money);
            SqlMetaData reference = new SqlMetaData("Reference", SqlDbType.NVarChar, 100);
            SqlMetaData approvedBy = new SqlMetaData("ApprovedBy", SqlDbType.NVarChar, 50);
            SqlMetaData dateofApproval = new SqlMetaData("DateofApproval", SqlDbType.DateTime);
            SqlMetaData reason = new SqlMetaData("ReasonCode", SqlDbType.NVarChar, 1000);


            // This array order sets ordinals 0 to 17, which the Set calls in the loop must follow.
            SqlDataRecord fileRow = new SqlDataRecord(new SqlMetaData[] { partno, desc, lineno, deptName, projName,
                                                                          accountName, startDate, periodCommitment, periodVariance,yearToDateBudget,yearToDateCommitment,
                                                                          yearToDateVariance,vendorName,amount,reference,approvedBy,dateofApproval,reason});


            foreach (InvPurchaseTargetBudgetInfoEntity file in invPurchaseTargetBudgetInfoEntityList)
            {
                fileRow.SetSqlString(0, file.PartNumber);
                fileRow.SetSqlString(1, file.Description);
                fileRow.SetSqlInt32(2, file.LineNo);
                fileRow.SetSqlString(3, file.TransactionType);
                fileRow.SetSqlString(4, file.DocNumber);
                // Date is passed straight to SetSqlDateTime, with no null mapping, unlike the
                // approval date at ordinal 16.
                fileRow.SetSqlDateTime(5, file.Date);
                fileRow.SetSqlMoney(6, file.PeriodBudget);
                fileRow.SetSqlMoney(7, file.PeriodCommitment);
                fileRow.SetSqlMoney(8, file.PeriodVariance);
                fileRow.SetSqlMoney(9, file.YearToDateBudget);
                fileRow.SetSqlMoney(10, file.YearToDateCommitment);
                fileRow.SetSqlMoney(11, file.YearToDateVariance);
                fileRow.SetSqlString(12, file.VendorName);
                fileRow.SetSqlMoney(13, file.Amount);
                fileRow.SetSqlString(14, file.Reference);
                fileRow.SetSqlString(15, file.ApprovedBy);
                // A missing approval date becomes SqlDateTime.Null. Otherwise the value is
                // converted with Convert.ToDateTime.
                fileRow.SetSqlDateTime(16, (file.DateofApproval == null) ? SqlDateTime.Null : Convert.ToDateTime(file.DateofApproval));
                fileRow.SetSqlString(17, file.Reason);

                // The same record instance is yielded again, now holding this entity's values.
                yield return fileRow;
            }
        }
        #endregion
    }
}
