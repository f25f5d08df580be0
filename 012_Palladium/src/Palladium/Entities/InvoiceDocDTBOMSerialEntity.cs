/*
 * Holds one serial or lot entry for a document line, with MainLineNo beside LineNo. The bin is
 * kept twice, as the string BinID and as the long BinIDLong.
 */
using System;

namespace Palladium.Entities
{
    /// <summary>
    /// Represents the entity of Invoice Document DT Serial
    /// </summary>
    public class InvoiceDocDTBOMSerialEntity : BaseEntity
    {
        #region Constructor

        public InvoiceDocDTBOMSerialEntity()
        {

        }

        #endregion Constructor

        #region Properties

        public string InvDocID { get; set; }
        public int LineNo { get; set; }
        public int MainLineNo { get; set; }
        public string SerialNumber { get; set; }
        public decimal Qty { get; set; }
        public string Unit { get; set; }
        public long ID { get; set; }

        public bool IsExpiryDate { get; set; }

        /// <summary>
        /// Nullable, so null can stand for no date; IsExpiryDate is a separate flag not derived
        /// from it.
        /// </summary>
        public DateTime? ExpiryDate { get; set; }

        public int SerialLotType { get; set; }
        public string Status { get; set; }
        public bool IsDimensionExist { get; set; }
        public string Dimension { get; set; }

        public string OrderDocID { get; set; }

        public string BinID { get; set; }
        long _binIDLong;

        public long BinIDLong
        {
            get
            {
                return _binIDLong;
            }
            set
            {
                _binIDLong = value;
                // Keeps BinID equal to the long's text, so 42 becomes "42". Assigning BinID
                // directly does not update BinIDLong.
                BinID = _binIDLong.ToString();
                // Only the name BinIDLong is passed to OnPropertyChanged, not BinID.
                OnPropertyChanged("BinIDLong");
            }
        }

        public string BinCode { get; set; }

        public string InvSerialType { get; set; }

        #endregion Properties
    }
}
