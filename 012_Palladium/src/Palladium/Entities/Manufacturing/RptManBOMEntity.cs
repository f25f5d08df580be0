/*
 * Flat report row that joins a bill-of-materials header with one component line and overhead
 * account fields. The header holds part, description, location, revision date, quantity, unit,
 * standard cost, strWCCode and notes. The component line holds lngID and intLineNo, and the
 * overhead fields are GL number, account, department, cost centre and amount.
 */
using System;

namespace Palladium.Entities.Manufacturing
{
	public class RptManBOMEntity :BaseEntity
    {
		//tblManBOM
		#region Constract
		  public long lngManBOMID { get; set; }
         public string strPartNumber { get; set; }
         public string strDesc { get; set; }
         public string strLocation { get; set; }
         /// <summary>
         /// Non-nullable, so an unset revision date reads as DateTime.MinValue.
         /// </summary>
         public DateTime dteRevDate { get; set; }
         public decimal decQty { get; set; }


         public bool bitInactive { get; set; }
         public string strUnit { get; set; }
         public decimal decStandardCost { get; set; }
         public string strWCCode { get; set; }
         public string strNotes { get; set; }
        //tblManBOMComp
        public long lngID { get; set; }
         public int intLineNo { get; set; }
        #endregion

        //tblManBOMComp
        public int intGLNumber { get; set; }
        public string strAccDesc { get; set; }
        public int intDept { get; set; }
        public string strDeptDesc { get; set; }
        public Guid uidCenterID { get; set; }
        public string strCenter { get; set; }
        public decimal decAmount { get; set; }
    }
}
