/*
 * Holds the default values for a new sales document: number, date and required date, form,
 * salesperson, location, AR department, terms, notes and tax code. It derives from BaseEntity, but
 * none of its properties call OnPropertyChanged.
 */
using System;

namespace Palladium.Entities.Inventory
{
   public class SalesPreLoadEntity : BaseEntity
    {
       public string DocNumber { get; set; }
          public DateTime Date { get; set; }
        public DateTime Required { get; set; }
        public string DocumentForm { get; set; }
        public string DefaultSalesPerson { get; set; }
        public string DefaultLocation { get; set; }      
       
        public string DefaultARDepartment { get; set; }
        public string DefaultTerm { get; set; }
        public string Notes { get; set; }
        public string DefaultTaxCode { get; set; }
    }
}
