using System.Collections.Generic;

namespace Palladium.Entities
{
    public class SalesSaveDocSetEntity : BaseEntity
    {
        public SalesREEntity SalesREEntity;
        public List<SalesREDTCustomEntity> SalesREDTCustomEntities ;
        public List<InvoiceDocDimensionsEntity> InvoiceDocDimensionsEntities;
        /// <summary>
        /// All three members are filled on construction, so a new set starts with an empty header
        /// and empty lists, never null ones.
        /// </summary>
        public SalesSaveDocSetEntity()
        { 
                SalesREEntity = new SalesREEntity();
                SalesREDTCustomEntities = new List<SalesREDTCustomEntity>();
                InvoiceDocDimensionsEntities = new List<InvoiceDocDimensionsEntity>();           
        }
    }
}
