/*
 * Holds one set of form values keyed by code. It has the same code-named string properties as the
 * unprefixed form fields of FormSetsSaveRequestEntity, from PO through the POS group, but no
 * printer, message or flag fields. Every property is a plain auto-property with no change
 * notification, so nothing runs when a value is set.
 */
namespace Palladium.Entities
{
    public class FormsPEntity: BaseEntity
    {
        #region Constructors
        /// <summary>
        /// Empty, so all properties start as null; a code that is never assigned reads as null, not
        /// as an empty string.
        /// </summary>
        public FormsPEntity()
        {
        }

        
        #endregion
        #region Properties

        public string PO { get; set; }

    
        public string PI { get; set; }

    
        public string Qu { get; set; }

        
        public string SO { get; set; }

      
        public string IN { get; set; }

        
        public string DN { get; set; }

        
        public string ST { get; set; }

        
        public string RC { get; set; }

        
        public string RM { get; set; }

       
        public string Copy { get; set; }

     
        public string Dup { get; set; }

       
        public string Carbon { get; set; }

        
        public string Other { get; set; }

  
        public string POS { get; set; }
   
        public string RQ { get; set; }

     
        /// <summary>
        /// Sits among the form codes but names a machine. Its counterpart in
        /// FormSetsSaveRequestEntity is MachineName, so a copy by property name between the two
        /// does not carry it.
        /// </summary>
        public string Machine { get; set; }

        
        public string STBBF { get; set; }

        
        public string Qs { get; set; }

      
        public string STSLS { get; set; }

        
        public string GR { get; set; }

     
        public string LBL { get; set; }

        
        public string TK { get; set; }

        
        public string SP { get; set; }

      
        public string SH { get; set; }

       
        public string MS { get; set; }

        
        public string SHLBL { get; set; }

      
        public string MSLBL { get; set; }

        
        public string ColFrm1 { get; set; }

        
        public string ColFrm2 { get; set; }

      
        public string ColFrm3 { get; set; }

      
        public string Qs2 { get; set; }

    
        public string Qs3 { get; set; }

     
        public string Qs4 { get; set; }

       
        public string Qs5 { get; set; }

     
        public string CR { get; set; }
 
        public string InvPL { get; set; }

      
        public string RMApproved { get; set; }

        
        public string RFQ { get; set; }

       
        public string InvADJ { get; set; } //Inventory Adjustments

       
        public string InvTRF { get; set; } //Inventory Transfers

        public string Voucher { get; set; }

 
        public string DA { get; set; }

       
        public string ManJob { get; set; }

   
        public string ManWIP { get; set; }

      
        public string InvWO { get; set; }

      
        public string InvBTO { get; set; }

        
        public string InvBT { get; set; }

        
        public string InvBRC { get; set; }

        public string InvIntReq { get; set; }

        public string InvIssReq { get; set; }

       
        public string HP { get; set; }

      
        public string OSOS { get; set; }

       
        public string HPCS { get; set; }

       
        public string WSIJB { get; set; }

      
        public string WSPJB { get; set; }

       
        public string WSQU { get; set; }

        
        public string WSWIP { get; set; }

      
        public string WSSI { get; set; }

      
        /// <summary>
        /// The POS group closes the class with nine names. FormSetsSaveRequestEntity carries the
        /// same nine plus a Printer-prefixed twin for each.
        /// </summary>
        public string POSSO { get; set; }

       
        public string POSSQ { get; set; }

        
        public string POSLB { get; set; }

        
        public string POSVP { get; set; }

        
        public string POSRC { get; set; }

        
        public string POSRCCopy { get; set; }

        
        public string POSDE { get; set; }

       
        public string POSCD { get; set; }

        
        public string POSMR { get; set; }
        #endregion
    }
}
