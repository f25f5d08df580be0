/*
 * Holds one serial or lot entry for an invoice line, with its quantity, unit, optional expiry
 * date, bin and dimension text.
 */
using System;
using NorreLio.Obberen.Common.Tax;
namespace Palladium.Entities.AccountsPayable
{
    public class PurchaseInvoiceDocDTSerialEntity : BaseEntity
    {
        public string InvPDocID { get; set; }
        public int LineNo { get; set; }
        public string PartNumber { get; set; }
        public string SerialNumber { get; set; }
        public int SerialLotType { get; set; }
        public decimal Qty { get; set; }
        public string Unit { get; set; }
        public long ID { get; set; }
        public bool IsExpiryDate { get; set; }
        /// <summary>
        /// ExpiryDate is nullable and is not tied to IsExpiryDate here; callers keep the two
        /// consistent.
        /// </summary>
        public DateTime? ExpiryDate { get; set; }
        public int SerialType { get; set; }
        public String BinID { get; set; }
        private long _binIDLong;
        /// <summary>
        /// Setting BinIDLong also rewrites BinID as its decimal string, so 42 becomes "42", and
        /// then notifies only BinIDLong; setting BinID directly leaves BinIDLong unchanged.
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
        public string Status { get; set; }
        public bool IsDimensionExist { get; set; }
        public string Dimension { get; set; }
    }
}
