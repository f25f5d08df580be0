/*
 * Holds one rate for a currency on a date together with a minimum and maximum rate; nothing here
 * checks that Rate lies between them.
 */
using System;

namespace Palladium.Entities
{
    public class CurrencyExcEntity : BaseEntity 
    {
        public string Currency { get; set; }
        public DateTime ExchangeDate { get; set; }
        public decimal Rate { get; set; }
        public decimal MinRate { get; set; }
        public decimal MaxRate { get; set; }

        #region Constructor Declaration
        public CurrencyExcEntity()
        {
        }
        #endregion
    }
}
