/*
 * Tests tax-code lookup and per-line tax arithmetic, then product activation. Codes wraps a
 * DataTable of rows as a sales tax-code set, and Line builds a tax line over that set for a code
 * and an amount. Each tax test builds its own codes, so the tests share no tax state. The
 * activation test first points XDG_CONFIG_HOME at a new, unused temporary folder, which changes
 * that variable for the whole process.
 */
using System;
using System.Data;
using System.IO;
using NorreLio.Obberen.Common.Settings;
using NorreLio.Obberen.Common.Tax;
using Xunit;

namespace Palladium.Tests
{
    public class NorreLioTests
    {
        /// <summary>
        /// Row values are positional in the column order below: code, name, status, rate, included
        /// flag, refundable flag, sales account, purchase account. Called with no rows, it gives an
        /// empty set, which reports TaxNotSetup.
        /// </summary>
        internal static clTaxCodes Codes(params object[][] rows)
        {
            var table = new DataTable();
            foreach (var c in new[] { "strTaxCode", "strTaxName", "intStatus", "decRate", "bitIncluded", "bitRefundable", "intSalesAcct", "intPurchAcct" })
                table.Columns.Add(c, typeof(object));
            foreach (var r in rows)
                table.Rows.Add(r);
            return new clTaxCodes(modTxFunctions.PL_TaxType.PL_Sales, table);
        }

        /// <summary>
        /// The constructor takes its lists by ref, so the default source list goes into a local
        /// first; the item exemption list is always empty here.
        /// </summary>
        private static clTaxLine Line(clTaxCodes codes, string code, decimal amount, clTaxExemptions source = null)
        {
            var src = source ?? new clTaxExemptions();
            var item = new clTaxExemptions();
            return new clTaxLine(ref codes, ref src, ref item) { InputTaxCode = code, InputLineAmount = amount };
        }

        [Fact]
        public void TaxLine_AddsTaxOnTop_AndKeepsItThroughTheStoredForm()
        {
            // A 15% rate that is not included, on 100: tax 15, subtotal 100, total 115. The linked
            // account is 2100, the sales account, since Codes builds a sales-type set.
            var codes = Codes(new object[] { "S", "VAT", 0, 15m, false, true, "2100", "1100" });
            var line = Line(codes, "S", 100m);

            Assert.False(line.LineNotValid);
            Assert.Equal(15m, line.ReturnTotalTax());
            Assert.Equal(100m, line.ReturnSubTotal());
            Assert.Equal(115m, line.ReturnTotal());
            Assert.Equal("2100", line.get_DetailLine(0).LinkedAccount);

            // The line is serialized and read back, then given 200, which yields 30 of tax, so the
            // 15% rate is kept through the stored form.
            var stored = modTxFunctions.TaxObjectDeserialize(modTxFunctions.TaxObjectSerialize(line));
            stored.InputLineAmount = 200m;
            Assert.Equal(30m, stored.ReturnTotalTax());
        }

        [Fact]
        public void TaxLine_TakesIncludedTaxOutOfTheAmount()
        {
            // With the included flag set, 115 already holds the tax: 115 × 15 / 115 = 15, leaving
            // a subtotal of 100.
            var line = Line(Codes(new object[] { "I", "VAT", 0, 15m, true, true, "2100", "1100" }), "I", 115m);

            Assert.True(line.ReturnTaxIncluded());
            Assert.Equal(15m, line.ReturnTotalTax());
            Assert.Equal(100m, line.ReturnSubTotal());
            Assert.Equal(115m, line.ReturnTotal());
        }

        [Fact]
        public void TaxLine_ExemptAndNonTaxableTaxesAddNothing()
        {
            // Three rows share code M: a refundable 15% VAT, a 5% LEVY, and a 10% ZERO row with
            // status 1.
            var codes = Codes(new object[] { "M", "VAT", 0, 15m, false, true, "2100", "1100" },
                              new object[] { "M", "LEVY", 0, 5m, false, false, "2200", "1200" },
                              new object[] { "M", "ZERO", 1, 10m, false, false, "2300", "1300" });
            var exempt = new clTaxExemptions();
            exempt.Add("LEVY");
            var line = Line(codes, "M", 100m, exempt);

            // All three rows become detail lines, yet tax and rate stay at 15: LEVY is exempt
            // through the source list, and ZERO adds nothing.
            Assert.Equal(3, line.Count);
            Assert.True(line.get_DetailLine(1).ItemIsExempt);
            Assert.Equal(15m, line.ReturnTotalTax());
            Assert.Equal(15m, line.ReturnTotalRate());
            // Entering an amount on the status-1 line throws, while an amount entered on the VAT
            // line replaces the computed 15.
            Assert.Throws<ArgumentException>(() => line.get_DetailLine(2).EnterTaxAmount = 1m);
            line.get_DetailLine(0).EnterTaxAmount = 14.99m;
            Assert.Equal(14.99m, line.ReturnTotalTax());
        }

        [Fact]
        public void TaxLine_UnknownCodeIsNotValid()
        {
            var codes = Codes(new object[] { "S", "VAT", 0, 15m, false, true, "2100", "1100" });

            // An unknown code marks the line not valid and is not found in the set.
            Assert.True(Line(codes, "X", 100m).LineNotValid);
            Assert.False(codes.CodeExists("X"));
            Assert.True(Codes().TaxNotSetup);
        }

        [Fact]
        public void Activation_RefusedOrWrongCode_LeavesTheEvaluationVersion()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")));
            var prod = new clProdSet(clProdSet.PalladiumApplication.Premium2022);

            // Both a refused registration and a manual code that does not match throw, and
            // afterwards activation is not valid, the company name stays "Evaluation Version" and
            // the install key is empty.
            Assert.Throws<SoftwareActivationException>(() => prod.uPerformRegistration(false, "802212345123451234512345", "DISK1", "1.0"));
            Assert.Throws<SoftwareActivationException>(() => prod.uPerformManual(new string('1', 30), new string('2', 30), "Co", "802212345123451234512345", "DISK1"));
            Assert.False(prod.CheckActivationValid("DISK1"));
            Assert.Equal("Evaluation Version", mSysVariables.PL_RegisteredCompanyName);
            Assert.Equal("", prod.GetInstallKey());
        }
    }
}
