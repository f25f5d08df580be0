namespace Palladium.Entities
{
    /// <summary>
    /// Inventory issue request doc detail entity
    /// </summary>
    public class InvIssReqDocDTEntity : BaseEntity
    {
        /// <summary>
        /// BinId is stored in two forms. Both wrappers below write through to BinId, so the last
        /// one set decides its runtime type.
        /// </summary>
        private string _binIdString;
        private long _binIdLong;
        /// <summary>
        /// Gets and Sets InvIssReqDocID
        /// </summary>
        public string InvIssReqDocID { get; set; }
        /// <summary>
        /// Gets and Sets LineNo
        /// </summary>
        public int LineNo { get; set; }
        /// <summary>
        /// Gets and Sets Part Number
        /// </summary>
        public string PartNumber { get; set; }
        /// <summary>
        /// Gets and Sets PartDesc
        /// </summary>
        public string PartDesc { get; set; }
        /// <summary>
        /// Gets and Sets LocName
        /// </summary>
        public string LocName { get; set; }
        /// <summary>
        /// Gets and Sets Qty
        /// </summary>
        public decimal Qty { get; set; }
        /// <summary>
        /// Gets and Sets Unit cost
        /// </summary>
        public decimal UnitCost { get; set; }
        /// <summary>
        /// Gets and Sets Amount
        /// </summary>
        public decimal Amount { get; set; }
        /// <summary>
        /// Gets and Sets ReqQty
        /// </summary>
        public decimal ReqQty { get; set; }
        /// <summary>
        /// Gets and Sets Emp Number
        /// </summary>
        public string EmpNumber { get; set; }
        /// <summary>
        /// Gets and Sets Proj Number
        /// </summary>
        public string ProjNumber { get; set; }
        /// <summary>
        /// Gets and Sets BudgetQty
        /// </summary>
        public decimal? BudgetQty { get; set; }
        /// <summary>
        /// Gets and Sets BudgetFrequency
        /// </summary>
        public int? BudgetFrequency { get; set; }
        /// <summary>
        /// Gets and Sets Reference No
        /// </summary>
        public string ReferenceNo { get; set; }
        /// <summary>
        /// Gets and Sets ReferenceNo
        /// </summary>
        public string NonBudgetRefNo { get; set; }
        /// <summary>
        /// Gets and Sets IsInvSerialType
        /// </summary>
        public bool IsInvSerialType { get; set; }
        /// <summary>
        /// Gets and Sets DimProCode
        /// </summary>
        public string DimProCode { get; set; }
        /// <summary>
        /// Gets and Sets UnitOfMeasure
        /// </summary>
        public string UnitOfMeasure { get; set; }
        /// <summary>
        /// Gets and Sets StockUnit
        /// </summary>
        public string StockUnit { get; set; }
        /// <summary>
        /// Gets and Sets Type
        /// </summary>
        public byte Type { get; set; }
        /// <summary>
        /// Gets and Sets ExtendedDesc
        /// </summary>
        public string ExtendedDesc { get; set; }
        /// <summary>
        /// Gets and Sets IsDimensionExist
        /// </summary>
        public bool IsDimensionExist { get; set; }
        /// <summary>
        /// Gets and Sets Bin Code
        /// </summary>
        public string BinCode { get; set; }
        /// <summary>
        /// Gets and Sets BinId
        /// </summary>
        public object BinId { get; set; }
        /// <summary>
        /// Gets and Sets BinIdString
        /// </summary>
        public string BinIdString
        {
            get { return _binIdString; }
            set
            {
                _binIdString = value;
                // BinId now holds the string. A later BinIdLong set replaces it with a long, but
                // BinIdString keeps its old value.
                BinId = _binIdString;
                OnPropertyChanged("BinIdString");
            }
        }
        /// <summary>
        /// Gets and Sets BinId
        /// </summary>
        public long BinIdLong
        {
            get { return _binIdLong; }
            set
            {
                _binIdLong = value;
                // BinId now holds a boxed long, 0 included. No change event is raised for BinId
                // itself.
                BinId = _binIdLong;
                OnPropertyChanged("BinIdLong");
            }
        }


    }
}
