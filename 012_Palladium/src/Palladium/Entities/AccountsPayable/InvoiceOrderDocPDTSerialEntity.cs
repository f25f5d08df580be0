/*
 * Holds one serial or lot entry for a document line, with quantity, unit, expiry, status,
 * dimension and bin. BinIDLong keeps the string BinID in step with a numeric bin ID.
 */
using System;

namespace Palladium.Entities.AccountsPayable
{
    public class InvoiceOrderDocPDTSerialEntity : BaseEntity
    {
        private long _binIDLong;

        public string InvPDocID { get; set; }

        public int LineNo { get; set; }

        public string SerialNumber { get; set; }

        public decimal Qty { get; set; }

        public string Unit { get; set; }

        public long ID { get; set; }

        public bool IsExpiryDate { get; set; }

        public DateTime? ExpiryDate { get; set; }

        public int SerialLotType { get; set; }

        public string Status { get; set; }

        public bool IsDimensionExist { get; set; }

        public string Dimension { get; set; }
        public string OrderDocID { get; set; }
        public string BinID { get; set; }
        /// <summary>
        /// The setter stores the long, writes its text into BinID and raises OnPropertyChanged; for
        /// example, setting 42 makes BinID "42". Setting BinID directly does not update this value.
        /// </summary>
        public long BinIDLong 
        {
            get
            {
                return _binIDLong;
            }
            set
            {
                _binIDLong = value;
                BinID = _binIDLong.ToString();
                OnPropertyChanged("BinIDLong");
            }
        }
        public string BinCode { get; set; }
       
    }
}
