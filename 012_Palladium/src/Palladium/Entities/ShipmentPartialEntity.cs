/*
 * Holds one shipment header: document ID, dates, customer and addresses, tracking and waybill
 * numbers, print and email flags, totals, dimensions, and delivery route, vehicle and driver
 * codes. It also carries lists of shipment lines and containers, plus document-number, key and
 * rollback values. Every property is a plain auto-property with no change notification. The
 * constructor is the compiler default, so both lists and the integration record start as null.
 */
using Palladium.Entities.Warehouse;
using System;
using System.Collections.Generic;

namespace Palladium.Entities
{
    public class ShipmentPartialEntity : BaseEntity
    {
        public string DocumentID { get; set; }
        public DateTime SystemDate { get; set; }
        public DateTime JournalDate { get; set; }
        public DateTime Required { get; set; }
        public string UserName { get; set; }
        public string CustomerName { get; set; }
        public string SoldTo { get; set; }
        public string ShipTo { get; set; }
        public string Reference { get; set; }
        public bool IsHistoryTrans { get; set; }
        public string Notes { get; set; }
        public string TrackingNo { get; set; }
        public string WayBillNo { get; set; }
        public bool IsPrinted { get; set; }
        public bool IsEmailed { get; set; }
        
        /* Newly added for summarized data */
        public decimal TotalValue { get; set; }
        /// <summary>
        /// These dimensions and TotalValue are decimals defaulting to 0 until assigned.
        /// </summary>
        public decimal Width { get; set; }
        public decimal Height { get; set; }
        public decimal Depth { get; set; }
        public decimal CubeVolume { get; set; }
        public decimal Weight { get; set; }
        public string Type { get; set; }
        public string TransportType { get; set; }
        public bool IsCustomerMultiple { get; set; }
        public string DeliveryRouteCode { get; set; }
        public string DeliveryRouteDesc { get; set; }
        public string DeliveryVehicleCode { get; set; }
        public string DeliveryVehicleDesc { get; set; }
        public string DeliveryDriverCode { get; set; }
        public string DeliveryDriverDesc { get; set; }

        /* Newly added for companies to display volumetric weight factor and other custom fields */
        public decimal VolumetricWeight { get; set; }
        public decimal Factor { get; set; }
        public string UnitOfMeasure { get; set; }

        
        /// <summary>
        /// Null until assigned. Callers must create the list before adding shipment lines.
        /// </summary>
        public List<ShipmentDTPartialEntity> ShipmentDetailList { get; set; }
        /// <summary>
        /// Uses the same ContainerEntity type as the container rows. It is also null until
        /// assigned.
        /// </summary>
        public List<ContainerEntity> ContainerDetailList { get; set; }
        public bool IsAdjusting { get; set; }

        /* Newly added for SAN and temporary use */
        public long NextDocNumber { get; set; }
        public string TempGuid { get; set; }

        public string WSKey { get; set; }

        public bool IsRollBack { get; set; }
        /// <summary>
        /// The property has the same name as its type, which C# allows. Inside this class, the bare
        /// name refers to the property.
        /// </summary>
        public _2ShipIntegrationRecordEntity _2ShipIntegrationRecordEntity { get; set; }
    }
}
