/*
 * Describes the records returned after creating a product or a service. The product record carries
 * a list of ZaltetroProductLocation entries, each with a quantity and an alert amount. Prices and
 * the inventory counts are doubles.
 */
using System;
using System.Collections.Generic;

namespace Palladium.Model.Zaltetro
{
    public class CreateProductZaltetroResponseDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public double UnitSell { get; set; }
        /// <summary>
        /// Both counts are doubles, while Quantity on each location is an int.
        /// </summary>
        public double InventoryAllocatedCount { get; set; }
        public int AccountCodeId { get; set; }
        public double InventoryCount { get; set; }
        public string ProductCode { get; set; }
        public double UnitCost { get; set; }
        /// <summary>
        /// ServiceTemplateId is the only nullable value field on either record; the others read as
        /// zero or false when unset.
        /// </summary>
        public int? ServiceTemplateId { get; set; }
        public bool AlertPresent { get; set; }
        public List<ZaltetroProductLocation> Locations { get; set; }
    }

    public class ZaltetroProductLocation
    {
        public string LocationName { get; set; }
        public bool PrimaryLocation { get; set; }
        public string Notes { get; set; }
        public int CreatedBy { get; set; }
        public DateTime DateUploaded { get; set; }
        public DateTime DateCreated { get; set; }
        public int Quantity { get; set; }
        public int AlertAmount { get; set; }
        /// <summary>
        /// LocationId is an int, while ZaltetroProductLocationsDTO holds location ids as strings,
        /// so copying one into the other needs a conversion.
        /// </summary>
        public int LocationId { get; set; }
    }

    public class CreateServiceZaltetroResponseDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public double UnitSell { get; set; }
        public int AccountCodeId { get; set; }
        public string ProductCode { get; set; }
        public double UnitCost { get; set; }
        public int? ServiceTemplateId { get; set; }
        public bool Taxable { get; set; }
    }
}
