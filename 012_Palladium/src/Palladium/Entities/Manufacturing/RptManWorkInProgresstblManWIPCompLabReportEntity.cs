/*
 * Labour line of a work-in-progress document. For variable, setup and breakdown work it holds
 * hours and rates plus the hours to post, along with overall and posted amounts. It also carries
 * the component's BOM number, strWCCode, id and line number. No code multiplies hours by rates, so
 * decAmount and decPostAmount are taken exactly as assigned.
 */
namespace Palladium.Entities.Manufacturing
{
   public class RptManWorkInProgresstblManWIPCompLabReportEntity
    {
        #region Contract
        //tblManWIPCompLab
        public string strWIPDocID { get; set; }
        public string strJBDocID { get; set; }
        public string strLabCode { get; set; }
        public string strDesc { get; set; }
        public decimal decVariableHours { get; set; }
        public decimal decVariableRate { get; set; }
        public decimal decSetupHours { get; set; }
        public decimal decSetupRate { get; set; }
        public decimal decBreakdownHours { get; set; }
        public decimal decBreakdownRate { get; set; }
        public decimal decAmount { get; set; }
        public decimal decPostVariableHours { get; set; }
        public decimal decPostSetupHours { get; set; }
        public decimal decPostBreakdownHours { get; set; }
        public decimal decPostAmount { get; set; }
        //tblManWIPComp
        public string strBOMNumber { get; set; }
        public string strWCCode { get; set; }
        public decimal decPostedAmount { get; set; }
        public long lngID { get; set; }
        public int intLineNo { get; set; }
        #endregion

    }
}
