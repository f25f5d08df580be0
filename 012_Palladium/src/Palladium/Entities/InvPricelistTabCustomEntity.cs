/*
 * Holds one price-list row for an item with its dates, unit and display strings; DisplayDateList
 * stays null until assigned.
 */
using System;
using System.Collections.Generic;

namespace Palladium.Entities
{
    public class InvPricelistTabCustomEntity : BaseEntity
    {
        public string Pricelist { get; set; }
        public decimal Selling { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime FinishDate { get; set; }
        public string DisplayDate { get; set; }
        public string Unit { get; set; }
        public List<string> DisplayDateList { get; set; }
    }
}
