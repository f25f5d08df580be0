/*
 * Builds the per-line tax rows for a sale as a stream of SqlDataRecord values shaped for a
 * structured SQL parameter. It walks each sales entity whose TaxObject is a clTaxLine, takes every
 * non-exempt detail line of it, works out the taxable amount, that line's tax and the rest of the
 * entity's tax, and writes them in home and, when the sale is foreign, customer currency.
 */
using Microsoft.SqlServer.Server;
using NorreLio.Obberen.Common.Tax;
using Palladium.Entities;
using Palladium.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Palladium.BusinessService.AccountsReceivable
{
    public partial class SalesService : BaseService
    {
        #region Tax
        private IEnumerable<SqlDataRecord> CreateSqlDataRecords(SalesHelperEntity salesHelper, long? taxId)
        {   // Yield each row
            // One record instance is created here and overwritten for every yielded row, so each
            // row must be consumed before the enumerator advances; buffering the sequence would
            // leave every element holding the last row's values.
            SqlDataRecord dataRow;
                   dataRow = new SqlDataRecord(new SqlMetaData("TaxID", SqlDbType.BigInt),
                    new SqlMetaData("LineNo", SqlDbType.Int),
                    new SqlMetaData("TaxCode", SqlDbType.NVarChar, 2),
                    new SqlMetaData("TaxName", SqlDbType.NVarChar, 10),
                    new SqlMetaData("Status", SqlDbType.Int),
                    new SqlMetaData("Rate", SqlDbType.Money),
                    new SqlMetaData("IsRefundable", SqlDbType.Bit),
                    new SqlMetaData("Type", SqlDbType.Int),
                    new SqlMetaData("AmtSubTax", SqlDbType.Money),
                    new SqlMetaData("TaxAmt", SqlDbType.Money),
                    new SqlMetaData("TotOthTax", SqlDbType.Money),
                    new SqlMetaData("Currency", SqlDbType.NVarChar, 3),
                    new SqlMetaData("IsForeign", SqlDbType.Bit),
                    new SqlMetaData("AmtSubTaxF", SqlDbType.Money),
                    new SqlMetaData("TaxAmtF", SqlDbType.Money),
                    new SqlMetaData("TotOthTaxF", SqlDbType.Money));

            // LineNo runs on across all sales entities and starts at 1, so two entities with two
            // and one non-exempt detail lines give LineNo 1, 2, 3; skipped exempt lines use up no
            // number.
            var i = 0;
            foreach (var item in salesHelper.SalesEntities.Where(c => c.TaxObject is clTaxLine))
            {
                var taxline = (clTaxLine)item.TaxObject;
                for (int j = 0; j < taxline.Count; j++)
                {
                    if (taxline.get_DetailLine(j).ItemIsExempt) { continue; }

                    var totalTaxPerSalesOrderLine = default(decimal);
                    var amountSubjectedToTax = default(decimal);
                    var otherTax = default(decimal);

                    // When tax is not set up and the entity has more than one detail line, the
                    // taxable amount and other tax stay zero; only the line's own tax amount is
                    // still recorded.
                    if (salesHelper.TaxNotSetup)
                    {
                        if (taxline.Count > 1)//IF total detail line greater than 1
                        {
                            amountSubjectedToTax = default(decimal);
                            otherTax = default(decimal);
                        }
                        else
                        {
                            amountSubjectedToTax = taxline.get_DetailLine(j).ReturnAmountSubjectToTax();
                            // Other tax is the entity's whole tax less this detail line's tax,
                            // e.g. a total of 15 with this line at 10 gives 5.
                            otherTax = ((clTaxLine)item.TaxObject).ReturnTotalTax() - taxline.get_DetailLine(j).ReturnTaxAmount();
                        }
                        totalTaxPerSalesOrderLine = taxline.get_DetailLine(j).ReturnTaxAmount();
                    }
                    else
                    {
                        amountSubjectedToTax = taxline.get_DetailLine(j).ReturnAmountSubjectToTax();
                        otherTax = ((clTaxLine)item.TaxObject).ReturnTotalTax() - taxline.get_DetailLine(j).ReturnTaxAmount();
                        totalTaxPerSalesOrderLine = taxline.get_DetailLine(j).ReturnTaxAmount();
                    }


                    // A null taxId is boxed as null, and Convert.ToInt64 turns that into 0.
                    dataRow.SetSqlInt64(0, Convert.ToInt64(taxId));
                    dataRow.SetSqlInt32(1, ++i);
                    dataRow.SetSqlString(2, item.TaxCode);
                    dataRow.SetSqlString(3, taxline.get_DetailLine(j).DefinitionName);
                    dataRow.SetSqlInt32(4, (int)taxline.get_DetailLine(j).Status);
                    dataRow.SetSqlMoney(5, taxline.get_DetailLine(j).Rate);
                    dataRow.SetSqlBoolean(6, taxline.get_DetailLine(j).Refundable);
                    dataRow.SetSqlInt32(7, 1);
                    // For a foreign sale the home columns (8 to 10) are the amounts times
                    // ExchangeValue and the foreign columns (13 to 15) hold the raw amounts, e.g.
                    // 100 at an exchange value of 0.5 stores 50 and 100; for a home sale the
                    // foreign columns are 0.
                    dataRow.SetSqlMoney(8, salesHelper.IsForeign == false ? amountSubjectedToTax : (amountSubjectedToTax * salesHelper.ExchangeValue));
                    dataRow.SetSqlMoney(9, salesHelper.IsForeign == false ? totalTaxPerSalesOrderLine : (totalTaxPerSalesOrderLine * salesHelper.ExchangeValue));
                    dataRow.SetSqlMoney(10, salesHelper.IsForeign == false ? otherTax : (otherTax * salesHelper.ExchangeValue));
                    // The currency column names the home currency for a home sale and the
                    // customer's currency for a foreign one.
                    dataRow.SetSqlString(11, salesHelper.IsForeign == false ? salesHelper.PL_HomeCurrencyCode : salesHelper.CustomerCurrencyCode);
                    dataRow.SetSqlBoolean(12, salesHelper.IsForeign);
                    dataRow.SetSqlMoney(13, salesHelper.IsForeign == false ? 0 : amountSubjectedToTax);
                    dataRow.SetSqlMoney(14, salesHelper.IsForeign == false ? 0 : totalTaxPerSalesOrderLine);
                    dataRow.SetSqlMoney(15, salesHelper.IsForeign == false ? 0 : otherTax);
                    yield return dataRow;
                }
            }
        }
        #endregion
    }
}
