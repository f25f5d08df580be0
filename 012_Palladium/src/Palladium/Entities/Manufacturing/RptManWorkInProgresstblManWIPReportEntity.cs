/*
 * Header of a work-in-progress document: its id, job id, strWCCode, description, system and
 * journal dates, user name and type, on top of BaseEntity.
 */
using System;

namespace Palladium.Entities.Manufacturing
{
	public class RptManWorkInProgresstblManWIPReportEntity : BaseEntity
    {
		// tblManWIP
		#region Contsract
		// tblManWIP	
		public string strWIPDocID {get;set;}
		public string strJBDocID {get;set;}
		public string strWCCode {get;set;}
      public string strDesc { get; set; }
      public DateTime dteSystemDate { get; set; }
		public DateTime dteJournalDate {get;set;}
		// tblSysUsers	
		public string strUserName {get;set;}
		public int intType {get;set;}
        #endregion

    }
}
