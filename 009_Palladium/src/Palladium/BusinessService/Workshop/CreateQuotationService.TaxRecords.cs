/*
 * Turns the detail rows of a quotation into a lazily produced stream of SqlDataRecord rows, one
 * per tax detail line, shaped for a table-valued parameter. The TaxObj bytes of each non-deleted
 * row are deserialized with BinaryFormatter into a clTaxLine. Every detail line of that object
 * fills the same sixteen-column record before the record is yielded. Amounts come from the tax
 * object when TaxNotSetup is set and from the row's own totals otherwise, and the foreign columns
 * hold those amounts divided by the exchange rate when the document is foreign.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Linq;
using Microsoft.SqlServer.Server;
using Palladium.Entities;
using NorreLio.Obberen.Common.Tax;
using Palladium.Model;
using Palladium.Common;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows;
using System.Transactions;
using System.Data.Entity.Core.Objects;

///-------------------------------------------------------------------------------------
/// <summary>
/// The create quotation service class inherits the Base Service class and 
/// contain business service methods for create quotation.
/// </summary>
///-------------------------------------------------------------------------------------
namespace Palladium.BusinessService.Workshop
{
    public partial class CreateQuotationService : BaseService
    {
        #region Public Methods


        /// <summary>
        /// Nothing runs until the result is enumerated. The taxId goes into every record; a null
        /// taxId is boxed, and Convert.ToInt64 turns it into 0.
        /// </summary>
        public static IEnumerable<SqlDataRecord> CreateQuotationTaxRecords(WorkshopHelperEntity workshopHelper, Int64? taxId)
        {
            // The ordinals 0 to 15 used by the Set calls below follow this column order, so adding
            // or moving a column means renumbering them. Text columns are limited to 2, 10 and 3
            // characters.
            SqlDataRecord sqlDataRecord = new SqlDataRecord(
                                            new SqlMetaData("TaxID", SqlDbType.BigInt),
                                            new SqlMetaData("LineNo", SqlDbType.Int),
                                            new SqlMetaData("TaxCode", SqlDbType.NVarChar, 2),
                                            new SqlMetaData("TaxName", SqlDbType.NVarChar, 10),
                                            new SqlMetaData("Status", SqlDbType.Int),
                                            new SqlMetaData("Rate", SqlDbType.Money),
                                            new SqlMetaData("IsRefundable", SqlDbType.Bit),
                                            new SqlMetaData("Type", SqlDbType.Int),
                                            new SqlMetaData("AmtSubTax", SqlDbType.Money),
                                            new SqlMetaData("TaxAmt", SqlDbType.Money),
                                            new SqlMetaData("TotOthTax", SqlDbType.Money),  //OnlyForTaxClean
                                            new SqlMetaData("Currency", SqlDbType.NVarChar, 3),
                                            new SqlMetaData("IsForeign", SqlDbType.Bit),
                                            new SqlMetaData("AmtSubTaxF", SqlDbType.Money),
                                            new SqlMetaData("TaxAmtF", SqlDbType.Money),
                                            new SqlMetaData("TotOthTaxF", SqlDbType.Money));  //OnlyForTaxClean

            int lineNoCtr;
            clTaxLine TaxLine;
            Object objTax;

            foreach (ProcessDocDTEntity CurrentPDDT in workshopHelper.ProcessDocDTEntity.Where(d => d.IsDeletedRow == false))
            {
                if (CurrentPDDT.IsDeletedRow)
                    continue;

                // LineNo restarts at 1 for each detail row, so it is unique only among the tax
                // lines of one row.
                lineNoCtr = 0;

                // The serialized bytes are written into a memory stream and rewound to the start,
                // because Deserialize reads from the current position. The result must be a
                // clTaxLine or the cast below throws.
                System.IO.MemoryStream ms = new MemoryStream();
                BinaryFormatter formatter = new BinaryFormatter();
                ms.Write(CurrentPDDT.TaxObj, 0, CurrentPDDT.TaxObj.Length);
                ms.Seek(0, SeekOrigin.Begin);
                objTax = formatter.Deserialize(ms);
                TaxLine = (clTaxLine)objTax;

                // A zero exchange rate falls back to 1, so the divisions below never divide by
                // zero. With Exchange 2, an amount of 100 becomes 50 in the foreign columns.
                Decimal exchRate = workshopHelper.ProcessDocEntity.Exchange != 0 ? Convert.ToDecimal(workshopHelper.ProcessDocEntity.Exchange) : 1;

                for (int TaxLineLoop = 0; TaxLineLoop < TaxLine.Count; TaxLineLoop++)
                {
                    decimal amtSubTax;
                    decimal taxAmt;
                    decimal totOthTax;

                    // With TaxNotSetup, TotOthTax is the whole tax total less this line's tax,
                    // e.g. a total of 15 and a line tax of 10 gives 5. Otherwise every detail line
                    // repeats the row's inclusive total and tax amount, and TotOthTax is 0.
                    if (workshopHelper.TaxNotSetup)
                    {
                        amtSubTax = TaxLine.get_DetailLine(TaxLineLoop).ReturnAmountSubjectToTax();
                        taxAmt = TaxLine.get_DetailLine(TaxLineLoop).ReturnTaxAmount();
                        totOthTax = TaxLine.ReturnTotalTax() - TaxLine.get_DetailLine(TaxLineLoop).ReturnTaxAmount();
                    }
                    else
                    {
                        amtSubTax = CurrentPDDT.LineTotInc;
                        taxAmt = CurrentPDDT.LineTaxAmt;
                        totOthTax = default;
                    }

                    sqlDataRecord.SetSqlInt64(0, Convert.ToInt64(taxId));
                    sqlDataRecord.SetSqlInt32(1, ++lineNoCtr);
                    sqlDataRecord.SetSqlString(2, CurrentPDDT.TaxCode);
                    sqlDataRecord.SetSqlString(3, TaxLine.get_DetailLine(TaxLineLoop).DefinitionName);
                    sqlDataRecord.SetSqlInt32(4, (int)TaxLine.get_DetailLine(TaxLineLoop).Status);
                    sqlDataRecord.SetSqlMoney(5, TaxLine.get_DetailLine(TaxLineLoop).Rate);
                    sqlDataRecord.SetSqlBoolean(6, TaxLine.get_DetailLine(TaxLineLoop).Refundable);
                    sqlDataRecord.SetSqlInt32(7, 1); //Qtn
                    sqlDataRecord.SetSqlMoney(8, amtSubTax);
                    sqlDataRecord.SetSqlMoney(9, taxAmt);
                    sqlDataRecord.SetSqlMoney(10, totOthTax);
                    // The home currency code is used for local documents and the customer's
                    // currency code for foreign ones.
                    sqlDataRecord.SetSqlString(11, workshopHelper.ProcessDocEntity.IsForeign == false ? workshopHelper.PL_HomeCurrencyCode : workshopHelper.CustomerCurrencyCode);
                    sqlDataRecord.SetSqlBoolean(12, workshopHelper.ProcessDocEntity.IsForeign);
                    sqlDataRecord.SetSqlMoney(13, workshopHelper.ProcessDocEntity.IsForeign == false ? amtSubTax : amtSubTax / exchRate);
                    sqlDataRecord.SetSqlMoney(14, workshopHelper.ProcessDocEntity.IsForeign == false ? taxAmt : taxAmt / exchRate);
                    sqlDataRecord.SetSqlMoney(15, workshopHelper.ProcessDocEntity.IsForeign == false ? totOthTax : totOthTax / exchRate);
                    // The same record instance is yielded each time and overwritten on the next
                    // step. A caller that keeps the records, such as with ToList, ends up with
                    // many references holding the last values.
                    yield return sqlDataRecord;
                }
                objTax = null;
                TaxLine = null;
            }
            yield break;
        }

        #endregion
    }
}
