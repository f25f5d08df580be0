using System;
using System.Collections.Generic;

namespace NorreLio.Obberen.Common.Tax
{
    /// <summary>
    /// The tax names (tblTaxDef.strTaxName) a customer, vendor or item is exempt from.
    /// </summary>
    [Serializable]
    public class clTaxExemptions
    {
        private List<string> TaxNames = new List<string>();

        public void Add(string TaxName)
        {
            this.TaxNames.Add(TaxName);
        }

        internal bool IsExempt(string TaxName)
        {
            return this.TaxNames.Exists(n => string.Equals(n, TaxName, StringComparison.OrdinalIgnoreCase));
        }
    }
}
