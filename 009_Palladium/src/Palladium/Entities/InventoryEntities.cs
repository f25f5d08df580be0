using System;

namespace Palladium.Entities
{
    /// <summary>
    /// Rows of the inventory report procedures; their columns come from the procedures.
    /// </summary>
    public class RptInvLedgerSetupListReportEntity
    {
    }

    public class RptInvLedgerSetupDetailsListReportEntity
    {
    }

    /// <summary>
    /// Row of GeRptInvQtyLocListReportData (quantities by location).
    /// </summary>
    public class RptInvQtyLocListReportEntity
    {
    }

    public class RpttblInvSynSerialNumbers
    {
    }

    /// <summary>
    /// Filter of the stock forecasting grid; a null member is sent as DBNull.
    /// </summary>
    public class GetInvForecastingSetEntity
    {
        public bool? IsCompanyChecked { get; set; }
        public string Location { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? FinishDate { get; set; }
        public string Category { get; set; }
    }

    /// <summary>
    /// Value of one optional line field of an item.
    /// </summary>
    public class OptFieldValueEntity
    {
        public string FieldName { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// A price list that has a single by-date row, as the field service picker lists it.
    /// </summary>
    public class FsmPriceListItem
    {
        public Guid uidPriceBaseID { get; set; }
        public string strPricelist { get; set; }
    }
}

namespace Palladium.Entities
{
    /// <summary>
    /// Row of GeRptItemWhereUsedReportData: the same columns as the manufacturing where-used row.
    /// </summary>
    public class RptItemWhereUsedListReportEntity : RptManItemWhereUsedListReportEntity
    {
    }

    /// <summary>
    /// Row of the inventory-by-location report, read from GeRptInvQtyLocListReportData.
    /// </summary>
    public class RptInventoryByLocationReportEntity : RptInvQtyLocListReportEntity
    {
    }
}
