/*
 * One center row with five level strings and three flags: two budget flags and an inactive flag.
 */
namespace Palladium.Entities.GeneralLedger
{
    /// <summary>
    /// Entity
    /// </summary>
    public class RptListCentersReportDataList
    {
        public string strLvl1 { get; set; }
        public string strLvl2 { get; set; }
        public string strLvl3 { get; set; }
        public string strLvl4 { get; set; }
        public string strLvl5 { get; set; }
        public bool bitBudgetE { get; set; }
        public bool bitBudgetR { get; set; }
        public bool bitInactive { get; set; }
    }
}
