/*
 * Reconciliation line on BaseEntity with an ID, source, comment, date, debit and credit, plus a
 * ReconReason to be picked from ReconReasonList. Only ReconReason calls OnPropertyChanged on
 * change; the other properties, including the list, are plain auto-properties.
 */
using System;
using System.Collections.Generic;

namespace Palladium.Entities.AccountsPayable
{
    public class TestObjectRecon : BaseEntity
    {
        private VenReconReasonsEntity _reconReason;
        public VenReconReasonsEntity ReconReason
        {
            get { return _reconReason; }
            set
            {
                _reconReason = value;
                OnPropertyChanged(nameof(ReconReason));
            }
        }
        public long ID { get; set; }
        public string Source { get; set; }
        public string Comment { get; set; }
        public DateTime Date { get; set; }
        public decimal Debit { get; set; }
        public decimal Credit { get; set; }
        public bool IsEnabledReconcilling { get; set; }
        public List<VenReconReasonsEntity> ReconReasonList { get; set; }
    }
}
