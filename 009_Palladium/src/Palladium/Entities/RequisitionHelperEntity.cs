using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Palladium.Entities
{
    /// <summary>
    /// An inventory requisition against a workshop process job: the lines to issue to or return
    /// from the job's work in progress, and what the posting wrote back.
    /// </summary>
    public class RequisitionHelperEntity : BaseEntity
    {
        public string SelectedProcessJobNumber { get; set; }
        public string TechnicianName { get; set; }
        public string DocNumber { get; set; }
        public string OwnerCode { get; set; }
        public ObservableCollection<WorkshopWIPCompDTEntity> InventoryRequisitionEntities { get; set; }
        public string PL_HomeCurrencyCode { get; set; }
        public string CurrentUser { get; set; }
        public bool PL_NonIntegratedStock { get; set; }
        public string LinkedAccountWorkInProgress { get; set; }
        public DateTime DocumentDate { get; set; }
        public long JournalID { get; set; }
        public GLEntryHelperEntity GLHelper { get; set; }
        public List<InvExtBinEntity> ListInvBinExtRowid { get; set; }
        public bool IsUpdateInInvoice { get; set; }
        public bool IsAdjustWithoutChangeInQty { get; set; }
        public bool IsInvTrackingInserted { get; set; }
    }
}
