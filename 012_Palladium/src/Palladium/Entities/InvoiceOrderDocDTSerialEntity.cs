/*
 * Holds one serial or lot entry for a document line, carrying both InvDocID and OrderDocID. The
 * bin is kept as the string BinID and as the long BinIDLong.
 */
using System;

namespace Palladium.Entities
{
    /// <summary>
    /// Represents the entity of Invoice Document DT Serial
    /// </summary>
    public class InvoiceOrderDocDTSerialEntity : BaseEntity
    {
        #region Constructor

        public InvoiceOrderDocDTSerialEntity()
        {

        }

        #endregion Constructor

        #region Properties

        public string InvDocID { get; set; }
        public int LineNo { get; set; }
        public string SerialNumber { get; set; }
        public decimal Qty { get; set; }
        public string Unit { get; set; }
        public long ID { get; set; }

        /// <summary>
        /// IsExpiryDate is a separate flag, not derived from whether ExpiryDate is null.
        /// </summary>
        public bool IsExpiryDate { get; set; }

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
                // Keeps BinID equal to the long's text, so 1005 gives "1005"; setting BinID
                // directly leaves BinIDLong unchanged.
                BinID = _binIDLong.ToString();
                // Only BinIDLong is passed to OnPropertyChanged, so listeners watching BinID are
                // not notified.
                OnPropertyChanged("BinIDLong");
            }
        }

        public string BinCode { get; set; }

        public string InvSerialType { get; set; }

        #endregion Properties
    }
}
