/*
 * Holds the home currency code, multicurrency and bitNegInv flags, and a database prefix.
 */
namespace Palladium.Entities.CommonEntity
{
    public class SystemVariableEntity
    {
        public string PL_HomeCurrencyCode { get; set; }
        public bool PL_MulticurrencyEnabled { get; set; }
        public string DatabasePrefix { get; set; }
        public bool bitNegInv { get; set; }
    }
}
