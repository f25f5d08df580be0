/*
 * Gathers the state of one manufacture operation in a single object. It holds reversal and adjust
 * flags, dates, the chosen work centre, lookup collections of bills, work centres, inventory,
 * labour, machinery and recovery-cost accounts, a ledger helper, numbering and journal ids, and
 * serial and bin extension lists. It has no logic, so every collection and reference is null until
 * assigned.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Palladium.Entities.Manufacturing
{
    public class ManufactureHelperEntity : BaseEntity
    {
        #region Properties
        public bool blnReversal { get; set; }
        public bool blnAdjust { get; set; }

        public DateTime DocDate { get; set; }

        public DateTime Required { get; set; }

        public DateTime ReqDate { get; set; }

        public ManufactureWorkCentreEntity SelectedWorkCenterItem { get; set; }

        public ObservableCollection<ManufactureBillOfMaterialsEntity> BillOfMaterialsEntities { get; set; }
        public ObservableCollection<ManufactureWorkCentreEntity> WorkCenterEntities { get; set; }

        public ObservableCollection<InventoryEntity> InventoryEntities { get; set; }

        public ObservableCollection<LabourEntity> LabourEntities { get; set; }

        public ObservableCollection<ManufactureMachineryEntity> MachineryEntities { get; set; }

        public ObservableCollection<AccountPickerDisplayEntity> RecoveryCostsEntities { get; set; }

        public GLEntryHelperEntity GLHelper { get; set; }

        public string DocNumber { get; set; }

        public string Customer { get; set; }

        public string UserName { get; set; }

        public long lngNextJobNumber { get; set; }
        public long lngJournalID { get; set; }

        public decimal tempMachVariableHourly { get; set; }

        public decimal tempVariableHourly { get; set; }

        public string DocInfoNumber { get; set; }

        public bool IsRollBack { get; set; }
        /// <summary>
        /// _invSerialExtEntity, _listInvBinExtRowId and _authorizeTrackingList are public
        /// auto-properties despite the underscore, not backing members for any other property.
        /// </summary>
        public InvSerialExtEntity _invSerialExtEntity { get; set; }

        public List<InvExtBinEntity> _listInvBinExtRowId { get; set; }

        public List<InvExtBinEntity> listInvBinExtRowIdProduct { get; set; }

        public List<AuthorizeTrackingEntity> _authorizeTrackingList { get; set; }

        public string strCompCode { get; set; }
        public string strTempGuid { get; set; }
        public string Reference { get; set; }
        public bool bitManPromtekRead { get; set; }

        /// <summary>
        /// ExceptionData is a plain Exception slot that stays null unless assigned.
        /// </summary>
        public Exception ExceptionData { get; set; }
        #endregion Properties
    }
}
