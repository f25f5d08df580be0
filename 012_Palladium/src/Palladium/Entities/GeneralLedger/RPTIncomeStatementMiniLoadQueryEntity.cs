namespace Palladium.Entities.GeneralLedger
{
   /// <summary>
   /// GL number kept as a string despite its int prefix.
   /// </summary>
   public class RptIncomeStatementMiniLoadQueryEntity
    {
        /// <summary>
        /// variable name - intGLNumber
        /// </summary>
        public string intGLNumber { get; set; }
        /// <summary>
        /// strDesc
        /// </summary>
        public string strDesc { get; set; }
        /// <summary>
        /// variable name - intAccType
        /// </summary>
        public int intAccType { get; set; }
        /// <summary>
        /// variable name - intGroupCode
        /// </summary>
        public int intGroupCode { get; set; }
        /// <summary>
        /// variable name - decOpeBalance
        /// </summary>
        public decimal decOpenBalance { get; set; }
        /// <summary>
        /// variable name - intAccClaset
        /// </summary>
        public int intAccClass { get; set; }
        /// <summary>
        /// variable name - decAmount
        /// </summary>
        public decimal decAmount { get; set; }
    }
}
