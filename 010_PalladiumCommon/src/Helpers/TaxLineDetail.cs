/*
 * Holds one tax line and works out its tax: a manually entered amount if one was set, otherwise
 * one computed from the form amount and rates. Only a Vatable line yields tax.
 */
using System;
using Palladium.Common.Enums;

namespace Palladium.Common.Helpers
{
    [Serializable]
    public class TaxLineDetail
    {
        public string DefinitionName;
        public TaxStatusEnum Status;
        public decimal Rate;
        /// <summary>
        /// TotalRate is the combined percentage used to strip tax out of an inclusive amount; Rate
        /// is this line's own percentage applied to that net.
        /// </summary>
        public decimal TotalRate;
        public bool Included;
        public bool Refundable;     
        public string LinkedAccount;

        public decimal AmountFromForm;

        private bool _isManualTax;
        private decimal _manualTaxAmount;

        public bool SourceIsExempt;
        public bool ItemIsExempt;

        public string ParentId;

        public void ReverseTax()
        {
            AmountFromForm *= -1;

            // Only a Vatable line can hold a non-zero manual amount, since the setter below
            // refuses others.
            if(Status == TaxStatusEnum.Vatable)
            {
                this._manualTaxAmount *= -1;
            }
        }

        public decimal ReturnTaxAmount()
        {
            // A manual amount wins over the rates, even if Status was changed after it was
            // entered.
            if (_isManualTax)
                return _manualTaxAmount;

            if (Status == TaxStatusEnum.Vatable)
            {
                decimal tr = Rate * .01M;

                decimal gTR = TotalRate * .01M;

                decimal taxAmount = 0;
                if (   Included)
                {
                    // The net is rounded before the rate is applied: 115 inclusive at TotalRate 15
                    // and Rate 15 gives 115 / 1.15 = 100.00, then 15.00. Math.Round on decimals
                    // rounds halves to even.
                    taxAmount = Math.Round(AmountFromForm / ((gTR + 1)),2) * (tr);
                    taxAmount = Math.Round(taxAmount, 2);
                }
                else
                {
                    taxAmount = (AmountFromForm * tr);
                    taxAmount = Math.Round(taxAmount, 2);
                }

                return taxAmount;
            }

            return 0;
        }

        public decimal ReturnAmountSubjectToTax()
        {
            if (Included)
            {
                decimal gTR = TotalRate * .01M;

                return Math.Round(AmountFromForm / ((gTR + 1)), 2);
            }

            return AmountFromForm;
        }

        public bool ReturnTaxIncl()
        {
            return this.Included;
        }

        public bool ReturnTaxManual()
        {
            return this._isManualTax;
        }

        public decimal EnterTaxAmount
        {
           
            set
            {
                // Zero is accepted on a non-Vatable line and still marks it as manual.
                if ((this.Status != TaxStatusEnum.Vatable) && value != 0)
                    throw new ArgumentException("Manual Tax Entry can't be performed on Exempt / No Tax Item.");
                this._manualTaxAmount = Math.Round(value, 2);
                this._isManualTax = true;
            }
        }



    }
}
