/*
 * Gathers the data for an inventory adjustment in one object: the document lines, location and
 * department, journal and document identifiers, employee, reason and delivery codes, serial-number
 * and bin details, authorisation tracking and a GL helper. It has no behaviour and acts as a
 * parameter bag that other code fills and reads. No member is initialised, so every list and
 * reference starts as null and every Int64 identifier starts at 0.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Palladium.Entities.Inventory;
using NorreLio.Obberen.Common.Settings;

namespace Palladium.Entities
{
    public class InvAdjustmentsHelperEntity : BaseEntity
    {
        /// <summary>
        /// This is a public field, not a property, so binding or serialisation that looks only at
        /// properties will not see it; it starts null.
        /// </summary>
        public ObservableCollection<InvAdjustmentsDocEntity> InvAdjustmentsDocEntities;
        public string Location { get; set; }           
        public bool IsRevaluationChecked { get; set; }
        public DateTime BuildDate { get; set; }
        public int DepartmentIndex { get; set; }
        public string Department { get; set; }
        public bool PL_DepartmentsEnabled { get; set; }

        //RowEntity Converting Variables
        public string Comment { get; set; }
        public string DocNumber { get; set; }
        public bool PL_NonIntegratedStock { get; set; }
        public bool IsRollBack { get; set; }
        /// <summary>
        /// JournalID, AdjDocID and InvTrackID stay 0 until assigned, so a 0 here cannot be told
        /// apart from an unset identifier.
        /// </summary>
        public Int64 JournalID { get; set; }
        /// <summary>
        /// Stores an Exception object directly alongside the data; it is null unless something
        /// assigns it.
        /// </summary>
        public Exception ExceptionData { get; set; }
        public Int64 AdjDocID { get; set; }
        public Int64 InvTrackID { get; set; }
        public DateTime SystemDate { get; set; }
        public DateTime JournalDate { get; set; }
        public string UserName { get; set; }
        public string LocName { get; set; }
        public string Account { get; set; }
        public Decimal Total { get; set; }
        public string FileName { get; set; }
        public bool Revaluation { get; set; }
        public bool IsEmpLineLevel { get; set; }
        public string EmpNumber { get; set; }
        public string IssueType { get; set; }
        public string ReasonCode { get; set; }
        public string DelMethodCode { get; set; }
        public List<SerialNumberAdjustEntity> SerialNumberAdjusts { get; set; }
        /// <summary>
        /// Typed by the PL_AdjustmentDocType enum in mEnums, so until set it holds that enum's zero
        /// value.
        /// </summary>
        public mEnums.PL_AdjustmentDocType AdjustmentDocType { get; set; }
        public List<InvExtBinEntity> ListInvBinExtRowId { get; set; }
        public List<AuthorizeTrackingEntity> AuthorizationTrackingList { get; set; }
        public string DocToConvert { get; set; }
        public Int64 NextDocNumber { get; set; }
        public bool IsAdjustment { get; set; }
        public string ToLocName { get; set; }
        public string TempGuid { get; set; }
        public DateTime RequiredDate { get; set; }
        /// <summary>
        /// A nested helper object; it is null until a caller assigns one.
        /// </summary>
        public GLEntryHelperEntity GLHelper { get; set; }
    }
}
