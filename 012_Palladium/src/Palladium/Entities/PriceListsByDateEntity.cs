/*
 * Holds a price list's date window as plain properties. Nothing here checks that StartDate
 * precedes FinishDate, and an unset date reads as DateTime.MinValue.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Palladium.Entities
{
    public class PriceListsByDateEntity : BaseEntity
    {
        public Guid PriceBasedID { get; set; }

        

        public string PriceList { get; set; }

        public DateTime StartDate { get; set; }
               

        public DateTime FinishDate { get; set; }

        public bool Inactive { get; set; }

        public PriceListsByDateEntity()
        {
        }
    }
}
