/*
 * Describes an attached document: its identifiers, file name, extension, bytes, size, owner,
 * posting and encryption flags, and capture location. It can also carry a child list of further
 * DocumentEntity objects along with a count for display. Only documentCount and listDocument raise
 * OnPropertyChanged. Every other property, DeliveryAdvice and IsEnable included, changes without
 * notifying bindings.
 */
using System;

namespace Palladium.Entities
{
    public class DocumentEntity : BaseEntity
    {
        private int _documentCount;
        /// <summary>
        /// Holds further DocumentEntity instances inside one DocumentEntity, so a tree can form.
        /// Nothing here syncs documentCount with the list's Count.
        /// </summary>
        private System.Collections.Generic.List<DocumentEntity> _listDocument;
        private string _deliveryAdvice;
        private bool _isEnable;
        /// <summary>
        /// DocumentID, Modified, Size, IsEnc and AttachOn are nullable, so an unsaved or partly
        /// loaded document can leave them null.
        /// </summary>
        public long? DocumentID { get; set; }
        public string DocumentNumber { get; set; }
        public string FileName { get; set; }       
        public string Description { get; set; }       
        public string CustName { get; set; }       
        public string CustDesc { get; set; }
        public string Extension { get; set; }      
        public byte[] File { get; set; }
        public DateTime? Modified { get; set; }
        public string Type { get; set; }
        public long? Size { get; set; }
        public string UserName { get; set; }
        public bool? IsEnc { get; set; }
        public int? AttachOn { get; set; }
        public bool ItemLine { get; set; }
        public int LineNo { get; set; }
        public bool IsPosted { get; set; }
        public DateTime JournalDate { get; set; }
        public int documentCount
        {
            get
            {
                return _documentCount;
            }
            set
            {
                _documentCount = value;
                OnPropertyChanged("documentCount");
            }
        }
        public System.Collections.Generic.List<DocumentEntity> listDocument
        {
            get
            {
                return _listDocument;
            }
            set
            {
                _listDocument = value;
                OnPropertyChanged("listDocument");
            }
        }
        /// <summary>
        /// Uses a backing field like documentCount, but without a change notification, so a bound
        /// view will not see updates made after binding.
        /// </summary>
        public string DeliveryAdvice
        {
            get
            {
                return _deliveryAdvice;
            }
            set
            {
                _deliveryAdvice = value;
            }
        }
        public bool IsEnable
        {
            get
            {
                return _isEnable;
            }
            set
            {
                _isEnable = value;
            }
        }
        /// <summary>
        /// Posted and IsPosted, like Enc and IsEnc, are separate properties, and setting one does
        /// not change the other.
        /// </summary>
        public bool Posted { get; set; }
        public bool Enc { get; set; }
        /// <summary>
        /// Latitude and Longitude are doubles that default to 0 when no location was captured.
        /// </summary>
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public bool IsCapturedDeliveryNote { get; set; }
    }
}
