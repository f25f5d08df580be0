namespace Palladium.Entities
{
    /// <summary>
    /// A flat table of 40 tax slots: each TaxDescNN goes with the TaxPercentNN of the same number,
    /// and the two must be changed together.
    /// </summary>
    public class UtilityEvolutionTaxCodesEntity : BaseEntity
    {
        /// <summary>
        /// TaxDesc01 of type  Nvarchar
        /// </summary>
        public string TaxDesc01 { get; set; }
        /// <summary>
        /// TaxDesc02 of type  Nvarchar
        /// </summary>
        public string TaxDesc02 { get; set; }
        /// <summary>
        /// TaxDesc03 of type  Nvarchar
        /// </summary>
        public string TaxDesc03 { get; set; }
        /// <summary>
        /// TaxDesc04 of type  Nvarchar
        /// </summary>
        public string TaxDesc04 { get; set; }
        /// <summary>
        /// TaxDesc05 of type  Nvarchar
        /// </summary>
        public string TaxDesc05 { get; set; }
        /// <summary>
        /// TaxDesc06 of type  Nvarchar
        /// </summary>
        public string TaxDesc06 { get; set; }
        /// <summary>
        /// TaxDesc07 of type  Nvarchar
        /// </summary>
        public string TaxDesc07 { get; set; }
        /// <summary>
        /// TaxDesc08 of type  Nvarchar
        /// </summary>
        public string TaxDesc08 { get; set; }
        /// <summary>
        /// TaxDesc09 of type  Nvarchar
        /// </summary>
        public string TaxDesc09 { get; set; }
        /// <summary>
        /// TaxDesc10 of type  Nvarchar
        /// </summary>
        public string TaxDesc10 { get; set; }
        /// <summary>
        /// TaxDesc11 of type  Nvarchar
        /// </summary>
        public string TaxDesc11 { get; set; }
        /// <summary>
        /// TaxDesc12 of type  Nvarchar
        /// </summary>
        public string TaxDesc12 { get; set; }
        /// <summary>
        /// TaxDesc13 of type  Nvarchar
        /// </summary>
        public string TaxDesc13 { get; set; }
        /// <summary>
        /// TaxDesc14 of type  Nvarchar
        /// </summary>
        public string TaxDesc14 { get; set; }
        /// <summary>
        /// TaxDesc15 of type  Nvarchar
        /// </summary>
        public string TaxDesc15 { get; set; }
        /// <summary>
        /// TaxDesc16 of type  Nvarchar
        /// </summary>
        public string TaxDesc16 { get; set; }
        /// <summary>
        /// TaxDesc17 of type  Nvarchar
        /// </summary>
        public string TaxDesc17 { get; set; }
        /// <summary>
        /// TaxDesc18 of type  Nvarchar
        /// </summary>
        public string TaxDesc18 { get; set; }
        /// <summary>
        /// TaxDesc19 of type  Nvarchar
        /// </summary>
        public string TaxDesc19 { get; set; }
        /// <summary>
        /// TaxDesc20 of type  Nvarchar
        /// </summary>
        public string TaxDesc20 { get; set; }
        /// <summary>
        /// TaxDesc21 of type  Nvarchar
        /// </summary>
        public string TaxDesc21 { get; set; }
        /// <summary>
        /// TaxDesc22 of type  Nvarchar
        /// </summary>
        public string TaxDesc22 { get; set; }
        /// <summary>
        /// TaxDesc23 of type  Nvarchar
        /// </summary>
        public string TaxDesc23 { get; set; }
        /// <summary>
        /// TaxDesc24 of type  Nvarchar
        /// </summary>
        public string TaxDesc24 { get; set; }
        /// <summary>
        /// TaxDesc25 of type  Nvarchar
        /// </summary>
        public string TaxDesc25 { get; set; }
        /// <summary>
        /// TaxDesc26 of type  Nvarchar
        /// </summary>
        public string TaxDesc26 { get; set; }
        /// <summary>
        /// TaxDesc27 of type  Nvarchar
        /// </summary>
        public string TaxDesc27 { get; set; }
        /// <summary>
        /// TaxDesc28 of type  Nvarchar
        /// </summary>
        public string TaxDesc28 { get; set; }
        /// <summary>
        /// TaxDesc29 of type  Nvarchar
        /// </summary>
        public string TaxDesc29 { get; set; }
        /// <summary>
        /// TaxDesc30 of type  Nvarchar
        /// </summary>
        public string TaxDesc30 { get; set; }
        /// <summary>
        /// TaxDesc31 of type  Nvarchar
        /// </summary>
        public string TaxDesc31 { get; set; }
        /// <summary>
        /// TaxDesc32 of type  Nvarchar
        /// </summary>
        public string TaxDesc32 { get; set; }
        /// <summary>
        /// TaxDesc33 of type  Nvarchar
        /// </summary>
        public string TaxDesc33 { get; set; }
        /// <summary>
        /// TaxDesc34 of type  Nvarchar
        /// </summary>
        public string TaxDesc34 { get; set; }
        /// <summary>
        /// TaxDesc35 of type  Nvarchar
        /// </summary>
        public string TaxDesc35 { get; set; }
        /// <summary>
        /// TaxDesc36 of type  Nvarchar
        /// </summary>
        public string TaxDesc36 { get; set; }
        /// <summary>
        /// TaxDesc37 of type  Nvarchar
        /// </summary>
        public string TaxDesc37 { get; set; }
        /// <summary>
        /// TaxDesc38 of type  Nvarchar
        /// </summary>
        public string TaxDesc38 { get; set; }
        /// <summary>
        /// TaxDesc39 of type  Nvarchar
        /// </summary>
        public string TaxDesc39 { get; set; }
        /// <summary>
        /// TaxDesc40 of type  Nvarchar
        /// </summary>
        public string TaxDesc40 { get; set; }
        /// <summary>
        /// TaxPercent01 of type  Int
        /// </summary>
        public int? TaxPercent01 { get; set; }
        /// <summary>
        /// TaxPercent02 of type  Int
        /// </summary>
        public int? TaxPercent02 { get; set; }
        /// <summary>
        /// TaxPercent03 of type  Int
        /// </summary>
        public int? TaxPercent03 { get; set; }
        /// <summary>
        /// TaxPercent04 of type  Int
        /// </summary>
        public int? TaxPercent04 { get; set; }
        /// <summary>
        /// TaxPercent05 of type  Int
        /// </summary>
        public int? TaxPercent05 { get; set; }
        /// <summary>
        /// TaxPercent06 of type  Int
        /// </summary>
        public int? TaxPercent06 { get; set; }
        /// <summary>
        /// TaxPercent07 of type  Int
        /// </summary>
        public int? TaxPercent07 { get; set; }
        /// <summary>
        /// TaxPercent08 of type  Int
        /// </summary>
        public int? TaxPercent08 { get; set; }
        /// <summary>
        /// TaxPercent09 of type  Int
        /// </summary>
        public int? TaxPercent09 { get; set; }
        /// <summary>
        /// TaxPercent10 of type  Int
        /// </summary>
        public int? TaxPercent10 { get; set; }
        /// <summary>
        /// TaxPercent11 of type  Int
        /// </summary>
        public int? TaxPercent11 { get; set; }
        /// <summary>
        /// TaxPercent12 of type  Int
        /// </summary>
        public int? TaxPercent12 { get; set; }
        /// <summary>
        /// TaxPercent13 of type  Int
        /// </summary>
        public int? TaxPercent13 { get; set; }
        /// <summary>
        /// TaxPercent14 of type  Int
        /// </summary>
        public int? TaxPercent14 { get; set; }
        /// <summary>
        /// TaxPercent15 of type  Int
        /// </summary>
        public int? TaxPercent15 { get; set; }
        /// <summary>
        /// TaxPercent16 of type  Int
        /// </summary>
        public int? TaxPercent16 { get; set; }
        /// <summary>
        /// TaxPercent17 of type  Int
        /// </summary>
        public int? TaxPercent17 { get; set; }
        /// <summary>
        /// TaxPercent18 of type  Int
        /// </summary>
        public int? TaxPercent18 { get; set; }
        /// <summary>
        /// TaxPercent19 of type  Int
        /// </summary>
        public int? TaxPercent19 { get; set; }
        /// <summary>
        /// TaxPercent20 of type  Int
        /// </summary>
        public int? TaxPercent20 { get; set; }
        /// <summary>
        /// TaxPercent21 of type  Int
        /// </summary>
        public int? TaxPercent21 { get; set; }
        /// <summary>
        /// TaxPercent22 of type  Int
        /// </summary>
        public int? TaxPercent22 { get; set; }
        /// <summary>
        /// TaxPercent23 of type  Int
        /// </summary>
        public int? TaxPercent23 { get; set; }
        /// <summary>
        /// TaxPercent24 of type  Int
        /// </summary>
        public int? TaxPercent24 { get; set; }
        /// <summary>
        /// TaxPercent25 of type  Int
        /// </summary>
        public int? TaxPercent25 { get; set; }
        /// <summary>
        /// TaxPercent26 of type  Int
        /// </summary>
        public int? TaxPercent26 { get; set; }
        /// <summary>
        /// TaxPercent27 of type  Int
        /// </summary>
        public int? TaxPercent27 { get; set; }
        /// <summary>
        /// TaxPercent28 of type  Int
        /// </summary>
        public int? TaxPercent28 { get; set; }
        /// <summary>
        /// TaxPercent29 of type  Int
        /// </summary>
        public int? TaxPercent29 { get; set; }
        /// <summary>
        /// TaxPercent30 of type  Int
        /// </summary>
        public int? TaxPercent30 { get; set; }
        /// <summary>
        /// TaxPercent31 of type  Int
        /// </summary>
        public int? TaxPercent31 { get; set; }
        /// <summary>
        /// TaxPercent32 of type  Int
        /// </summary>
        public int? TaxPercent32 { get; set; }
        /// <summary>
        /// TaxPercent33 of type  Int
        /// </summary>
        public int? TaxPercent33 { get; set; }
        /// <summary>
        /// TaxPercent34 of type  Int
        /// </summary>
        public int? TaxPercent34 { get; set; }
        /// <summary>
        /// TaxPercent35 of type  Int
        /// </summary>
        public int? TaxPercent35 { get; set; }
        /// <summary>
        /// TaxPercent36 of type  Int
        /// </summary>
        public int? TaxPercent36 { get; set; }
        /// <summary>
        /// TaxPercent37 of type  Int
        /// </summary>
        public int? TaxPercent37 { get; set; }
        /// <summary>
        /// TaxPercent38 of type  Int
        /// </summary>
        public int? TaxPercent38 { get; set; }
        /// <summary>
        /// TaxPercent39 of type  Int
        /// </summary>
        public int? TaxPercent39 { get; set; }
        /// <summary>
        /// TaxPercent40 of type  Int
        /// </summary>
        public int? TaxPercent40 { get; set; }
        /// <summary>
        /// TaxControlAcc of type Large character
        /// </summary>
        public string TaxControlAcc { get; set; }
        /// <summary>
        /// Nullable flag; null means no default has been set for whether amounts are entered
        /// tax-exclusive.
        /// </summary>
        public int? DefaultExclusive { get; set; }
        
    }
}
