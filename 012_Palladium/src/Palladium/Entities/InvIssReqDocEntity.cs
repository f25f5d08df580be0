using System;
namespace Palladium.Entities
{
    /// <summary>
    /// Inventory issue request doc entity
    /// </summary>
    public class InvIssReqDocEntity : BaseEntity
    {
        /// <summary>
        /// Gets and Sets InvIssReqDocID
        /// </summary>
        public string InvIssReqDocID { get; set; }
         /// <summary>
        /// Gets and Sets InvIssReqDocIDInt
        /// </summary>
        public long InvIssReqDocIDInt { get; set; }
         /// <summary>
        /// Gets and Sets InvTrackID
        /// </summary>
        public long? InvTrackID { get; set; }
        /// <summary>
        /// Gets and Sets JourID
        /// </summary>
        public long? JourID { get; set; }
        /// <summary>
        /// Gets and Sets SystemDate
        /// </summary>
        public DateTime SystemDate { get; set; }
        /// <summary>
        /// Gets and Sets JournalDate
        /// </summary>
        public DateTime JournalDate { get; set; }
        /// <summary>
        /// Gets and Sets UserName
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// Gets and Sets LocName
        /// </summary>
        public string LocName { get; set; }
        /// <summary>
        /// Gets and Sets Comment
        /// </summary>
        public string Comment { get; set; }
        /// <summary>
        /// Gets and Sets Account
        /// </summary>
        public string Account { get; set; }
        /// <summary>
        /// Gets and Sets Total
        /// </summary>
        public decimal Total { get; set; }
        /// <summary>
        /// Gets and Sets Dept
        /// </summary>
        public int? Dept { get; set; }
        /// <summary>
        /// Gets and Sets EmpNumber
        /// </summary>
        public string EmpNumber { get; set; }
         /// <summary>
        /// Gets and Sets IssueType
        /// </summary>
        public string IssueType { get; set; }
        /// <summary>
        /// Gets and Sets ReasonCode
        /// </summary>
        public string ReasonCode { get; set; }
        /// <summary>
        /// Gets and Sets IsCleared
        /// </summary>
        public bool IsCleared { get; set; }
        /// <summary>
        /// Gets and Sets CustNumber
        /// </summary>
        public string CustNumber { get; set; }
        /// <summary>
        /// Gets and Sets CustDesc
        /// </summary>
        public string CustDesc { get; set; }
        /// <summary>
        /// Gets and Sets Street1
        /// </summary>
        public string Street1 { get; set; }
        /// <summary>
        /// Gets and Sets Street2
        /// </summary>
        public string Street2 { get; set; }
        /// <summary>
        /// Gets and Sets Suburb
        /// </summary>
        public string Suburb { get; set; }
        /// <summary>
        /// Gets and Sets City
        /// </summary>
        public string City { get; set; }
        /// <summary>
        /// Gets and Sets Province
        /// </summary>
        public string Province { get; set; }
        /// <summary>
        /// Gets and Sets Postal
        /// </summary>
        public string Postal { get; set; }
        /// <summary>
        /// Gets and Sets Country
        /// </summary>
        public string Country { get; set; }
        /// <summary>
        /// Gets and Sets TenderType
        /// </summary>
        public string TenderType { get; set; }
    }
}
