/*
 * Three flat row shapes for profit center reports: allocation rows with four generic columns,
 * level, account, journal details and amount; a level row with two level texts; and income rows
 * with account, type, description, a summed amount beside the per-line amount, and journal
 * details.
 */
using System;

namespace Palladium.Entities.GeneralLedger
{
    public class RptProfitCenterAllocationsLoadQueryEntity
    {
        public string strCOL01 { get; set; }
        public string strCOL02 { get; set; }
        /// <summary>
        /// Typed decimal despite its str prefix, so it carries numbers, not text.
        /// </summary>
        public decimal strCOL03 { get; set; }
        public string strCOL04 { get; set; }
        public string strLevel { get; set; }
        public string intGLNumber { get; set; }
        public string strDesc { get; set; }
        public DateTime dteJournalDate { get; set; }
        public string strSource { get; set; }
        public string strComment { get; set; }
        public long lngJourID { get; set; }
        public decimal decAmount { get; set; }
    }
    public class RptProfitCenterIncomeGridControlClassCenterIncomeEntity
    {
        public string strLevel { get; set; }
        public string strLvl5 { get; set; }
        public string strLvl1 { get; set; }
    }
    public class RptProfitCenterIncomeLoadQueryEntity
    {
        public string intGLNumber { get; set; }
        public int intAccType { get; set; }
        public string strDesc { get; set; }
        /// <summary>
        /// Stored separately from decAmount; nothing here derives one from the other.
        /// </summary>
        public decimal sum_decAmount { get; set; }
        public string strLevel { get; set; }
        public DateTime dteJournalDate { get; set; }
        public string strSource { get; set; }
        public string strComment { get; set; }
        public long lngJourID { get; set; }
        public decimal decAmount { get; set; }
    }
}
