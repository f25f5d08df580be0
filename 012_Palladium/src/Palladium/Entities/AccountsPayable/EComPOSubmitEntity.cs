/*
 * Holds, in one flat object, a document number, total line count and status next to one line's two
 * part numbers, requested and supplied quantities, price, adjusted price, discount and line
 * status.
 */
namespace Palladium.Entities.AccountsPayable
{
    public class EComPOSubmitEntity : BaseEntity
    {
        public string DocNum { get; set; }
      
        public int TotLines { get; set; }
      
        public string StatusHDR { get; set; }
        
        public int LineNo { get; set; }
       
        public string PartNumCust { get; set; }
       
        public string PartNumVend { get; set; }
       
        public string Desc { get; set; }


        public decimal QtyReq { get; set; }

        public decimal Price { get; set; }
    
        public decimal QtySupp { get; set; }
       
   
        public decimal PriceAdj { get; set; }
      
        public string StatusDTL { get; set; }


        public decimal Discount { get; set; }
    }
}
