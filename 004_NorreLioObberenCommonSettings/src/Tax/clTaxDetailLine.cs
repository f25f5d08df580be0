using System;
using Newtonsoft.Json;

namespace NorreLio.Obberen.Common.Tax
{
    /// <summary>
    /// One tax (tblTaxCodeExt row) of a tax code, applied to the amount of one document line.
    /// </summary>
    [Serializable]
    public class clTaxDetailLine
    {
        //tblTaxCodeExt.intStatus: 0 taxable, 1 non-taxable, 2 exempt
        internal const int StatusTaxable = 0;

        [JsonProperty]
        internal string TaxCode;
        public string DefinitionName;
        public int Status;
        public decimal Rate;
        //sum of the rates of the taxable, non-exempt taxes of the line
        public decimal TotalRate;
        public bool Included;
        public bool Refundable;
        public string LinkedAccount;
        public bool ItemIsExempt;

        internal decimal AmountFromForm;
        private bool IsManualTax;
        private decimal ManualTaxAmount;

        internal clTaxDetailLine Copy()
        {
            return (clTaxDetailLine)this.MemberwiseClone();
        }

        public decimal ReturnTaxAmount()
        {
            //a manual amount overrides the calculation
            if (this.IsManualTax)
            {
                return this.ManualTaxAmount;
            }
            if (this.Status != StatusTaxable || this.ItemIsExempt)
            {
                return 0M;
            }
            decimal tr = this.Rate * 0.01M;
            if (this.Included)
            {
                //tax inside the amount: this tax's share of the net base
                return Math.Round(this.ReturnAmountSubjectToTax() * tr, 2);
            }
            return Math.Round(this.AmountFromForm * tr, 2);
        }

        public decimal ReturnAmountSubjectToTax()
        {
            if (this.Included)
            {
                return Math.Round(this.AmountFromForm / (this.TotalRate * 0.01M + 1M), 2);
            }
            return this.AmountFromForm;
        }

        public decimal EnterTaxAmount
        {
            set
            {
                if (this.Status != StatusTaxable && value != 0M)
                {
                    throw new ArgumentException("Manual Tax Entry can't be performed on Exempt / No Tax Item.");
                }
                this.ManualTaxAmount = Math.Round(value, 2);
                this.IsManualTax = true;
            }
        }
    }
}
