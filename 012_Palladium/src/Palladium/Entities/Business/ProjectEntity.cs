/*
 * Groups the flat data shapes for projects, stages, buyers and project reports, and every member
 * is an auto-property with no logic. ProjectEntity and RptPrjTendersEntity derive from BaseEntity,
 * while the other classes list no base type, so only those two carry BaseEntity's members. Names
 * mix typed prefixes such as str, dte, dec and lng with plain names.
 */
using NorreLio.Obberen.Common.Settings;
using System;

namespace Palladium.Entities.Business
{
    public class ProjectEntity : BaseEntity
    {
        #region BUSINESS MODULES PRIMARY VARIABLES

        public string Code { get; set; }

        public string Description { get; set; }

        #endregion
    }

    /// <summary>
    /// Has the same Code and Description shape as ProjectEntity but without BaseEntity, so it has
    /// none of the inherited members.
    /// </summary>
    public class StagesEntity
    {
        #region BUSINESS MODULES PRIMARY VARIABLES

        public string Code { get; set; }

        public string Description { get; set; }

        #endregion
    }

    public class BuyerEntity
    {
        #region BUSINESS MODULES PRIMARY VARIABLES

        public string Code { get; set; }

        public string strBuyerName { get; set; }
        #endregion
    }

    public class RptCheckListEntity
    {
        #region Primary Variables

        public String strProjNumber { get; set; }
        public String strProjName { get; set; }

        #endregion
    }

    public class RptCheckListReportEntity 
    {
        #region Primary Variables

        public Int64 lngID { get; set; }
        public String strProjNumber { get; set; }
        public String strProjName { get; set; }
        public String strAssetCode { get; set; }
        public String strAssetDesc { get; set; }
        public String strReference { get; set; }
        /// <summary>
        /// dteAssignedDate is required while dteLeftDate is nullable, so only the leaving date can
        /// be absent.
        /// </summary>
        public DateTime dteAssignedDate { get; set; }
        public DateTime? dteLeftDate { get; set; }
       
        #endregion
    }

    /// <summary>
    /// Holds three separate timestamps (local, server and session) beside the user and machine
    /// names, and none of them is derived from another.
    /// </summary>
    public class RptComapnyHistoryReportEntity
    {
        #region Primary Variables

        public string strUserName { get; set; }

        public DateTime dteLocal { get; set; }

        public DateTime dteServer { get; set; }

        public DateTime dteSession { get; set; }

        public string strMachineName { get; set; }

        #endregion
    }

    public class RptCombinedMatrixReportEntity
    {
        #region Primary Variables
        /// <summary>
        /// SeqNo is an int ordinal kept beside a decimal quantity and an excl-tax line total.
        /// </summary>
        public int SeqNo { get; set; }
        public String strPartNumber { get; set; }
        public String strPartDesc { get; set; }
        public Decimal decQty { get; set; }
        public Decimal decLineTotExc { get; set; }
       
        #endregion
    }

    public class RptCompanyHistoryEntity
    {
        #region Primary Variables
        public String strUserName { get; set; }
        #endregion
    }

    /// <summary>
    /// The accessors are written set-then-get here, and that order has no effect on behaviour.
    /// </summary>
    public class RptMissingAllocationsEntity 
    {
        #region Primary Variables

        public string strOrdDocID{ set; get; }
        public DateTime dteJournalDate { set; get; }
        public string strUserName { set;get; }
        public string strCustName { set; get; }
        public string strCustDesc { set;get; }
        public decimal decTotal { set; get; }

        #endregion
    }

    public class RptPrjAllocReportEntity
    {
        #region Primary Variables

        public String strProjNumber { get; set; }
        public String ProjName { get; set; }
        public String DOCTYPE { get; set; }
        public String strOrdDocID { get; set; }
        public DateTime dteJournalDate { get; set; }
        /// <summary>
        /// bitCleared is a nullable bool, so it has three states: true, false and null.
        /// </summary>
        public bool? bitCleared { get; set; }
        public String strPartNumber { get; set; }
        public String strPartDesc { get; set; }
        public Decimal decQty { get; set; }
        public Decimal decPriceEaExc { get; set; }
        public Decimal decLineTotExc { get; set; }
        /// <summary>
        /// strStage and Buyer are plain strings, not references to StagesEntity or BuyerEntity.
        /// </summary>
        public string strStage { set; get; }
        public string Buyer { set; get; }
        #endregion

    }

    public class RptPrjClaimStatementsReportEntity 
    {
        #region Primary Variables
        public String strCustName { get; set; }
        public String strCustDesc { get; set; }
        public String strProjNumber { get; set; }
        public String strProjName { get; set; }
        public int intType { get; set; }
        public DateTime dteJournalDate { get; set; }
        public String strDocID { get; set; }
        public String strReference { get; set; }
        public String strAddInfo { get; set; }
        public Decimal decTotal { get; set; }
        public Decimal decInvoiced { get; set; }
        public Decimal decOpenOrders { get; set; }
        public Decimal decBalance { get; set; }
        /// <summary>
        /// imgLogo and bitDisplayLogo are strings rather than image bytes or a bool, so any logo
        /// data or display flag arrives as text and needs converting by the code that uses it.
        /// </summary>
        public String imgLogo { get; set; }
        public String bitDisplayLogo { get; set; }
        public long lngID { get; set; }

        #endregion
    }

    public class RptPrjPurchMatrixReportEntity
    {
        #region Primary Variables
        /// <summary>
        /// Number is an int, while the quantities and totals are decimal.
        /// </summary>
        public int Number { get; set; }
        public String strPartNumber { get; set; }
        public String strPartDesc { get; set; }
        public Decimal decStockQty { get; set; }
        public Decimal decLineTotExc { get; set; }
       
        #endregion
    }

    public class RptPrjResourcesReportEntity
    {
        #region Primary Variables
        /// <summary>
        /// Has the same fields as RptCheckListReportEntity in a different order, but the two
        /// classes are not related by inheritance, so a change to one does not reach the other.
        /// </summary>
        public Int64 lngID { get; set; }
        public String strProjNumber { get; set; }
        public String strProjName { get; set; }
        public String strAssetDesc { get; set; }
        public String strAssetCode { get; set; }
        public String strReference { get; set; }
        public DateTime dteAssignedDate { get; set; }
        public DateTime? dteLeftDate { get; set; }
       
        #endregion
    }

    public class RptPrjSalesMatrixEntity
    {
        #region Primary Variables
        public String ProjectNumber { get; set; }
        public String ProjectName { get; set; }
        public String PartNumber { get; set; }
        public String PartDescription { get; set; }
        /// <summary>
        /// Every quantity and value here is a string, so totals, sorting or comparisons need
        /// parsing first; for example, "10" sorts before "9" when compared as text.
        /// </summary>
        public String QuoteQty { get; set; }
        public String QuoteValue { get; set; }
        public String SoQty { get; set; }
        public String SoValue { get; set; }
        public String InvQty { get; set; }
        public String InvValue { get; set; }
        public String RemainQty { get; set; }
        public String RemainValue { get; set; }
        public String OverQty { get; set; }
        public String OverValue { get; set; }
        public String CostofSalesIssueQty { get; set; }
        public String CostofSalesIssueVal { get; set; }
        public String InventoryQty { get; set; }
        public String InventoryVal { get; set; }
        public String InventoryAdjQty { get; set; }
        public String InventoryAdjVal { get; set; }



        #endregion
    }

    /// <summary>
    /// Derives from BaseEntity, unlike the other report shapes in this file, and keeps Quantity and
    /// LineTotExc as decimal while Unit is text.
    /// </summary>
    public class RptPrjTendersEntity : BaseEntity
    {
        #region Primary Variables

        public string Project { get; set; }
        public string ProjectName { get; set; }
        public string Document { get; set; }
        public DateTime DocDate { get; set; }
        public string CustNo { get; set; }
        public string CustName { get; set; }
        public string Reference { get; set; }
        public string PartNumber { get; set; }
        public string PartDesc { get; set; }
        public decimal Quantity { get; set; }
        public string Unit { get; set; }
        public decimal LineTotExc { get; set; }


        #endregion
    }

    public class RptProjectMatrixEntity
    {
        #region Primary Variables
        /// <summary>
        /// Holds only the project number and name, the same pair as RptCheckListEntity.
        /// </summary>
        public string strProjNumber { get; set; }
        public string strProjName { get; set; }
        
        #endregion

    }
}
