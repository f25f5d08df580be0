/*
 * Holds a currency's display formatting (symbol, trailing flag, thousand and decimal separators,
 * decimal places, cents name), a home-currency flag, and a per-weekday update schedule with retry
 * settings, all as plain auto-properties with no change notification or validation.
 */
using System;

namespace Palladium.Entities 
{
    public class CurrencyEntity : BaseEntity 
    {
        public string CurrencyCode { get; set; }
        public string CurrencyName { get; set; }
        public string CurrencySymbol { get; set; }
        public bool IsTrailing { get; set; }
        public string ThousandSymbol { get; set; }
        public string DecimalSymbol { get; set; }
        /// <summary>
        /// DecimalPlaces is a byte, so it can hold 0 to 255 and cannot be negative.
        /// </summary>
        public byte DecimalPlaces { get; set; }
        public string CentsName { get; set; }

        public bool IsHomeCurrency { get; set; }
        public bool IsUpdateMon { get; set; }
        public bool IsUpdateTue { get; set; }
        public bool IsUpdateWed { get; set; }
        public bool IsUpdateThu { get; set; }
        public bool IsUpdateFri { get; set; }
        public bool IsUpdateSat { get; set; }
        public bool IsUpdateSun { get; set; }
        public TimeSpan UpdateTime { get; set; }
        public bool IsErrorRetry { get; set; }
        public int Attempts { get; set; }
        public TimeSpan Interval { get; set; }
        public string DisplayCurrency { get; set; }

        #region Constructor Declaration
        public CurrencyEntity()
        {
        }
        #endregion
    }
}
