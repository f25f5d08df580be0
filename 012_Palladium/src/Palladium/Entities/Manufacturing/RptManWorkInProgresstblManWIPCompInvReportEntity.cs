/*
 * Component line of a work-in-progress document. It holds the BOM quantity, posted and to-post
 * quantities and amounts, and the component's id, unit, BOM number and strWCCode. decPostQty and
 * decPostedQty are separate stored fields, and nothing here adds them or checks either against
 * decBOMQty.
 */
namespace Palladium.Entities.Manufacturing
{
	public class RptManWorkInProgresstblManWIPCompInvReportEntity
   {
        #region Contsract
        //tblManWIPCompInv
        public string strWIPDocID	{get;set;}
		public string strJBDocID	{get;set;}
		public string strPartNumber	{get;set;}
		public int intLineNo	{get;set;}
		public string strDesc	{get;set;}
		public string strLocation	{get;set;}
		public decimal decBOMQty	{get;set;}
		public decimal decPostedQty	{get;set;}
		public decimal decPostQty	{get;set;}
		public decimal decAmount	{get;set;}
        public decimal decPostAmount { get; set; }
        public decimal decPostedAmount { get; set; }
		//tblManWIPComp	
		public long lngID {get;set;}
        public string strUnit { get;set;}
        public string strBOMNumber { get; set; }
        public string strWCCode { get; set; }
        #endregion

    }
}
