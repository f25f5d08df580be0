/*
 * Overhead line of a work-in-progress document: GL number and account description, optional
 * department and cost centre with their descriptions, amounts, and component fields. intGLNumber
 * is text here. intDept and uidCenterID are nullable, so a line without them holds null rather
 * than a default value.
 */
using System;

namespace Palladium.Entities.Manufacturing
{
   public class RptManWorkInProgresstblManWIPCompOverheadReportEntity
    {
        #region Contract
        public string strWIPDocID { get; set; }
        public string strJBDocID { get; set; }
        public string intGLNumber { get; set; }
        public string strAccDesc { get; set; }
        public int? intDept { get; set; }
        public Guid? uidCenterID { get; set; }
        public decimal decAmount { get; set; }
        public decimal decPostAmount { get; set; }
        //tblAccDepartment
        public string strDeptDesc { get; set; }
        //tblAccCenter
        public string strCenter { get; set; }
        //tblManWIPComp
        public string strBOMNumber { get; set; }
        public decimal decPostedAmount { get; set; }
        public long lngID { get; set; }
        public int intLineNo { get; set; }
        public string strWCCode { get; set; }
        #endregion
    }
}
