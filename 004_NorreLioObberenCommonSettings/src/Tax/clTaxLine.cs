/*
 * Works out the tax of one document line from its amount and tax code. Setting InputTaxCode gets
 * the code's taxes from clTaxCodes and marks a tax exempt when the source's or the item's
 * exemptions name its definition. It then sums the rates of the taxable, non-exempt taxes into
 * every tax's TotalRate and passes the line amount down to each tax. InputLineAmount only passes
 * the amount down, so the code and the amount can be set in either order. The Return methods add
 * up the per-tax results of clTaxDetailLine.
 */
using System;
using System.Collections.Generic;

namespace NorreLio.Obberen.Common.Tax
{
    /// <summary>
    /// The tax on one document line: the line amount and tax code go in, the subtotal, tax and
    /// total come out. The customer's (or vendor's) and the item's exemptions zero their taxes.
    /// </summary>
    [Serializable]
    public class clTaxLine
    {
        private clTaxCodes TaxCodes;
        private clTaxExemptions SourceExemptions;
        private clTaxExemptions ItemExemptions;
        private string TaxCode = "";
        private decimal LineAmount;
        private List<clTaxDetailLine> Lines = new List<clTaxDetailLine>();

        public clTaxLine(ref clTaxCodes TaxCodes, ref clTaxExemptions SourceExemptions, ref clTaxExemptions ItemExemptions)
        {
            this.TaxCodes = TaxCodes;
            this.SourceExemptions = SourceExemptions;
            this.ItemExemptions = ItemExemptions;
        }

        public string InputTaxCode
        {
            get { return this.TaxCode; }
            set
            {
                this.TaxCode = value;
                this.Lines = this.TaxCodes.TaxesOf(value);
                decimal totalRate = 0M;
                foreach (clTaxDetailLine line in this.Lines)
                {
                    // Exemptions are checked only here. A name added to either exemption set
                    // afterwards has no effect until the tax code is set again.
                    line.ItemIsExempt = (this.SourceExemptions != null && this.SourceExemptions.IsExempt(line.DefinitionName))
                        || (this.ItemExemptions != null && this.ItemExemptions.IsExempt(line.DefinitionName));
                    if (line.Status == clTaxDetailLine.StatusTaxable && !line.ItemIsExempt)
                    {
                        totalRate += line.Rate;
                    }
                }
                foreach (clTaxDetailLine line in this.Lines)
                {
                    // Example: taxable taxes of 5 and 8 give every tax a TotalRate of 13, so an
                    // included tax divides the amount by 1.13.
                    line.TotalRate = totalRate;
                    line.AmountFromForm = this.LineAmount;
                }
            }
        }

        public decimal InputLineAmount
        {
            get { return this.LineAmount; }
            set
            {
                this.LineAmount = value;
                foreach (clTaxDetailLine line in this.Lines)
                {
                    line.AmountFromForm = value;
                }
            }
        }

        //true while the tax code is not one of the codes
        public bool LineNotValid
        {
            // Also true before any tax code has been set.
            get { return this.Lines.Count == 0; }
        }

        public int Count
        {
            get { return this.Lines.Count; }
        }

        public clTaxDetailLine this[int Index]
        {
            get { return this.Lines[Index]; }
        }

        public clTaxDetailLine get_DetailLine(int Index)
        {
            return this.Lines[Index];
        }

        public decimal ReturnTotalTax()
        {
            decimal total = 0M;
            foreach (clTaxDetailLine line in this.Lines)
            {
                total += line.ReturnTaxAmount();
            }
            return total;
        }

        //the line amount less the taxes it includes
        public decimal ReturnSubTotal()
        {
            // Example with both taxes included and an amount of 113: the base is 113 / 1.13 =
            // 100.00 and the taxes are 5.00 and 8.00, so the subtotal is 100.00 and ReturnTotal
            // gives 113.00 again. With the taxes not included, an amount of 100 gives a subtotal
            // of 100 and tax of 13.00.
            decimal subTotal = this.LineAmount;
            foreach (clTaxDetailLine line in this.Lines)
            {
                if (line.Included)
                {
                    subTotal -= line.ReturnTaxAmount();
                }
            }
            return subTotal;
        }

        public decimal ReturnTotal()
        {
            return this.ReturnSubTotal() + this.ReturnTotalTax();
        }

        public decimal ReturnTotalRate()
        {
            // Every tax holds the same TotalRate, so the first one stands for all of them. With no
            // taxes the result is 0.
            return this.Lines.Count == 0 ? 0M : this.Lines[0].TotalRate;
        }

        public bool ReturnTaxIncluded()
        {
            return this.Lines.Exists(l => l.Included);
        }
    }
}
