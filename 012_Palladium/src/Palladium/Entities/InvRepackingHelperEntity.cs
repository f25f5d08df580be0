/*
 * Carries the state of a repacking operation between steps. This covers document numbering, reason
 * and department choices, the original and repackaged item lists with their weight and cost
 * totals, PL_ settings, and bin data. It also has an ExceptionData slot holding an Exception
 * object. No collection is created here, so each list stays null until assigned.
 */
using Palladium.Entities.Inventory;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Palladium.Entities
{
    public class InvRepackingHelperEntity : BaseEntity
    {
        public long JournalID { get; set; }
        public string BatchOutItems { get; set; }
        public long NextDocNumber { get; set; }
        public string Comment { get; set; }
        public string DocNumber { get; set; }
        public string TempGuid { get; set; }
        /// <summary>
        /// The four weight and cost totals are stored values, not summed from OriginalItems or
        /// RepackagedItems here. They stay in step with the lists only if refreshed whenever the
        /// lists change.
        /// </summary>
        public decimal OriginalWeight { get; set; }
        public decimal OriginalCost { get; set; }
        public decimal RepackagedWeight { get; set; }
        public decimal RepackagedCost { get; set; }
        public List<string> ReasonsList { get; set; }
        public string SelectedReason { get; set; }
        public List<string> DepartmentList { get; set; }
        public string SelectedDepartment { get; set; }
        public ObservableCollection<RepackingItemsEntity> OriginalItems { get; set; }
        public ObservableCollection<RepackingItemsEntity> RepackagedItems { get; set; }
        public DateTime DocumentDate { get; set; }

        /// <summary>
        /// The PL_ values are plain stored fields; this class neither reads nor refreshes them from
        /// anywhere.
        /// </summary>
        public bool PL_DepartmentEnabled { get; set; }
        public bool PL_NonIntegratedStock { get; set; }
        public string PL_HomeCurrencyCode { get; set; }
        public string PL_CurrentUser { get; set; }
        public Exception ExceptionData { get; set; }

        /// <summary>
        /// InvDocDTBinData and the two InvExtBinEntity lists are not created here, so they are null
        /// until assigned.
        /// </summary>
        public List<InvDocDTBinEntity> InvDocDTBinData { get; set; }
        public List<InvExtBinEntity> listInvBinExtRowId { get; set; }
        public List<InvExtBinEntity> listInvBinExtRIRowId { get; set; }
    }
}
