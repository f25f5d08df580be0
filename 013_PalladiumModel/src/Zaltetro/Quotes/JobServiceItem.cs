/*
 * One service line on a job: the product by id and code, account and tax rate ids, and double
 * quantity and unit prices.
 */
namespace Palladium.Model.Zaltetro.Quotes
{
    public class JobServiceItem
    {
        public int ProductId { get; set; }
        public string ProductCode { get; set; }
        public string Description { get; set; }
        public int AccountCodeId { get; set; }
        public int TaxRateId { get; set; }
        public double Quantity { get; set; }
        public double UnitCost { get; set; }        
        public double UnitSell { get; set; }      
        public int ServiceItemId { get; set; }
        /// <summary>
        /// Only this id is nullable. Every other id here reads as 0 when unset.
        /// </summary>
        public int? ServiceTemplateId { get; set; }

    }
}
