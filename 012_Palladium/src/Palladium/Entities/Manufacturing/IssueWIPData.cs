/*
 * Bundles the header of one work-in-progress document with collections of inventory, labour,
 * machinery and recovery-cost lines. Each kind is paired with job-side and WIP-side record lists,
 * and inventory also has bin and serial lists. The class has no logic or constructor, so every
 * collection is null until assigned, and any agreement between paired lists depends on the code
 * that fills them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Palladium.Entities.Manufacturing
{
    public class IssueWIPData
    {
        /// <summary>
        /// A single flag marks the document as a return, and the same set of lists is used
        /// whichever way it is set.
        /// </summary>
        public bool IsReturnIssue { get; set; }
        public long NextWIPNumber { get; set; }
        public string DocumentNumber { get; set; }
        public string JobNumber { get; set; }
        public DateTime DocumentDate { get; set; }
        public string PL_HomeCurrencyCode { get; set; }
        public string UserName { get; set; }
        public string SelectedWorkCentre { get; set; }

        public ManufactureTransferJobsEntity SelectedJobTransferEntity { get; set; }

        public ObservableCollection<InventoryWIPEntity> InventoryList { get; set; }
        public ObservableCollection<ManJobCompInvEntity> ManJobCompInvEntityList { get; set; }
        public ObservableCollection<ManWIPCompInvEntity> ManWIPCompInvEntityList { get; set; }
        public ObservableCollection<ManWIPCompInvBinEntity> ManWIPCompInvBinEntityList { get; set; }
        public ObservableCollection<ManWIPCompInvSerialEntity> ManWIPCompInvSerialEntityList { get; set; }
        public InvoiceSeialLotExtEntity WipSeialLotExtEntity { get; set; }
        public ObservableCollection<SerialNumberTrackingEntity> SerialNumberTrackingEntityList { get; set; }
        public ObservableCollection<LabourEntity> LabourList { get; set; }
        public ObservableCollection<ManJobCompLabEntity> ManJobCompLabEntityList { get; set; }
        public ObservableCollection<ManWIPCompLabEntity> ManWIPCompLabEntityList { get; set; }
        public ObservableCollection<ManufactureMachineryEntity> MachineryList { get; set; }
        public ObservableCollection<ManJobCompMachEntity> ManJobCompMachEntityList { get; set; }
        public ObservableCollection<ManWIPCompMachEntity> ManWIPCompMachEntityList { get; set; }
        public ObservableCollection<RecoveryCostWIPEntity> RecoveryCostList { get; set; }
        public ObservableCollection<ManJobCompOverheadEntity> ManJobCompOverheadEntityList { get; set; }
        public ObservableCollection<ManWIPCompOverheadEntity> ManWIPCompOverheadEntityList { get; set; }
        public ObservableCollection<SerialNumberAdjustEntity> SerialNumberAdjustList { get; set; }
        /// <summary>
        /// This list is a List, while the others are ObservableCollection, so adding to it raises
        /// no CollectionChanged event.
        /// </summary>
        public List<AuthorizeTrackingEntity> AuthorizeTrackingList { get; set; }
    }
}
