/*
 * Models a work order row that links a job and an order requirement (customer, part and quantity)
 * to an assembly part with its location, work centre code and BOM quantity, plus document dates
 * and status flags. A second, plain class carries per-component usage data: part, quantity to use,
 * location, BOM quantity and a UseBOM flag. Only the properties with private backing fields call
 * OnPropertyChanged.
 */
using System;

namespace Palladium.Entities.Inventory
{
    public class WorkOrderEntity : BaseEntity
    {
        /// <summary>
        /// Backing fields for the notifying properties; each setter stores its value here first and
        /// then calls OnPropertyChanged with the property's own name, so a handler reading the
        /// property sees the new value.
        /// </summary>
        private string _jobNumber;
        /// <summary>
        /// A bool, so ImageIndex holds only true or false.
        /// </summary>
        private bool _imageIndex;
        private string _location;
        private string _workCentre;
        private string _asmLocName;
        private string _asmInvWCCode;
        private string _docNumber;
        private DateTime _startDate;
        private DateTime _dueDate;
        private DateTime _journalDate;
        private bool _isSelected;

        public string JobNumber { get => _jobNumber; set { _jobNumber = value; OnPropertyChanged("JobNumber"); } }
        public bool ImageIndex { get => _imageIndex; set { _imageIndex = value; OnPropertyChanged("ImageIndex"); } }
        public string OrdDocID { get; set; }
        public DateTime ReqDate { get; set; }
        public string CustNumber { get; set; }
        public string CustDesc { get; set; }
        public string PartNumber { get; set; }
        public string PartDesc { get; set; }
        public string Location { get => _location; set { _location = value; OnPropertyChanged("Location"); } }
        public string WorkCentre { get => _workCentre; set { _workCentre = value; OnPropertyChanged("WorkCentre"); } }
        /// <summary>
        /// ReqQty, ASMQty and ASMBOMQty are plain decimals that call nothing when set, unlike the
        /// location and date properties beside them.
        /// </summary>
        public decimal ReqQty { get; set; }
        public string Notes { get; set; }
        public string ASMPartNumber { get; set; }
        public string ASMPartDesc { get; set; }
        public string ASMLocName { get => _asmLocName; set { _asmLocName = value; OnPropertyChanged("ASMLocName"); } }
        public string ASMInvWCCode { get => _asmInvWCCode; set { _asmInvWCCode = value; OnPropertyChanged("ASMInvWCCode"); } }
        public decimal ASMQty { get; set; }
        public decimal ASMBOMQty { get; set; }
        public string ASMBOMNotes { get; set; }
        public string DocNumber { get => _docNumber; set { _docNumber = value; OnPropertyChanged("DocNumber"); } }
        public DateTime StartDate { get => _startDate; set { _startDate = value; OnPropertyChanged("StartDate"); } }
        public DateTime DueDate { get => _dueDate; set { _dueDate = value; OnPropertyChanged("DueDate"); } }
        public DateTime DocDate { get; set; }
        public DateTime JournalDate { get => _journalDate; set { _journalDate = value; OnPropertyChanged("JournalDate"); } }
        public DateTime SystemDate { get; set; }
        public string Reference { get; set; }
        public bool IsClose { get; set; }
        public int JobCount { get; set; }
        public bool Completed { get; set; }
        public string ProdNumber { get; set; }
        public bool IsCleared { get; set; }
        /// <summary>
        /// IsSelected calls OnPropertyChanged, while IsClose, Completed and IsCleared do not.
        /// </summary>
        public bool IsSelected { get => _isSelected; set { _isSelected = value; OnPropertyChanged("IsSelected"); } }
        public string InvWCCode { get; set; }
    }
   

    /// <summary>
    /// Not derived from BaseEntity, so it makes no change calls; QtyToUse and BOMQty are int,
    /// whereas the work order's quantities are decimal.
    /// </summary>
    public class WorkOrderLocaationData
    {
        public string PartNumber { get; set; }
        public int QtyToUse { get; set; }
        public string LocName { get; set; }
        public int BOMQty { get; set; }
        public bool UseBOM { get; set; }
    }
    
}
