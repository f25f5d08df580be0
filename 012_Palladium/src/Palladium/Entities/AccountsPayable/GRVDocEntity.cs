/*
 * Wraps a GRV document around its purchase order, delivery note number, document type, next
 * number, completion and back-order flags, acting user, optional field values, authorisation
 * tracking, a document, a document collection and the current location.
 */
using Palladium.Entities.CommonEntity;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Common;

namespace Palladium.Entities.AccountsPayable
{
    public class GRVDocEntity:BaseEntity
    {
        public string GRVDocID { get; set; }     
        public PurchaseOrderDocEntity PurchaseOrderDocEntity { get; set; }       
        public string DeliveryNoteNumber { get; set; }       
        public bool IsAdjusting { get; set; }       
        public string DocumentType { get; set; }        
        public byte TransactionType { get; set; }       
        public long NextGRVNumber { get; set; }       
        public bool TaxNotSetup { get; set; }       
        public int PartDeliveriesRequired { get; set; }        
        public bool CancelBackOrder { get; set; }        
        public bool IsPOCompleted { get; set; }
        public string UserName { get; set; }         
        /// <summary>
        /// Reference-type members start null, so lists and collections must be assigned before use.
        /// </summary>
        public List<AutoCompleteEntity> OptionalFieldsValue { get; set; }        
        public List<AuthorizeTrackingEntity> AuthorizationTrackingList { get; set; }       
        public bool IsNonIntegratedStock { get; set; }
        /// <summary>
        /// A single document beside the DocumentEntites collection; nothing here keeps the two in
        /// step.
        /// </summary>
        public DocumentEntity documentEntity { get; set; }
        public ObservableCollection<DocumentEntity> DocumentEntites { get; set; }

        public UsersLocationEntity CurrentLocation { get; set; }
    }
}
