/*
 * Defines two data-contract records for material-requirements reporting. The first pairs a part
 * number with its remaining stock quantity. The second describes one component of a part: its work
 * centre, warehouse and unit, component quantity and cost, on-hand, purchase and sales order
 * figures, and stock levels. DataContractSerializer includes only members marked DataMember, and
 * every property here is marked.
 */
using System.Runtime.Serialization;

namespace Palladium.Entities.Manufacturing
{
    [DataContract]
    public class ManuMrpReportEntity
    {
        [DataMember]
        public string strPartNumber { get; set; }
        [DataMember]
        public decimal decStockQtyRemain { get; set; }
    }
    [DataContract]
    public class MrpManuSetSummaryOfComponentsEntity
    {
        [DataMember]
        public string strPartNumber { get; set; }
        [DataMember]
        public string strCompNumber { get; set; }
        [DataMember]
        public string strCompDesc { get; set; }
        [DataMember]
        public int intType { get; set; }
        [DataMember]
        public string strWCCode { get; set; }
        [DataMember]
        public string strWareHouse { get; set; }
        [DataMember]
        public string strUnit { get; set; }
        [DataMember]
        public decimal decCompQty { get; set; }
        [DataMember]
        public decimal decCompCost { get; set; }
        [DataMember]
        public decimal decOnHand { get; set; }
        [DataMember]
        public decimal decPurchaseOrder { get; set; }
        [DataMember]
        public decimal decSalesOrder { get; set; }
        /// <summary>
        /// decMaxLevel and decReorder are int, despite their prefix, while decMinLevel is decimal,
        /// so only the minimum level can hold a fractional value.
        /// </summary>
        [DataMember]
        public int decMaxLevel { get; set; }
        [DataMember]
        public int decReorder { get; set; }
        [DataMember]
        public decimal decToOrder { get; set; }
        [DataMember]
        public decimal decMinLevel { get; set; }
        [DataMember]
        public decimal decWarehouseOnHand { get; set; }
        [DataMember]
        public decimal decManufacture { get; set; }
    }
}
