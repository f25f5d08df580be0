/*
 * Pairs a supplier number and name with an external ledger supplier code for one store. The three
 * strings notify bound views when they are set, but StoreId does not.
 */
using NorreLio.Obberen.Common.Settings;
using System;
using System.Windows;

namespace Palladium.Entities.CommonEntity.GAAP
{
    public class GAAPSupplierEntity : BaseEntity
    {
        #region Variable Declaration

        private string _gAAPSupplier;
        private string _supplierNumber;
        private string _supplierName;

        #endregion Variable Declaration

        #region Property Declaration

        public string GAAPSupplier
        {
            // Trimmed on read, and null passes through. The field keeps the raw value, so " S01 "
            // is stored but reads back as "S01".
            get { return _gAAPSupplier != null ? _gAAPSupplier.Trim() : _gAAPSupplier; }
            set
            {
                _gAAPSupplier = value;
                // Notifies on every assignment, even when the value is unchanged.
                OnPropertyChanged("GAAPSupplier");
            }
        }

        public string SupplierNumber
        {
            get { return _supplierNumber; }
            set
            {
                _supplierNumber = value;
                OnPropertyChanged("SupplierNumber");
            }
        }

        public string SupplierName
        {
            get { return _supplierName; }
            set
            {
                _supplierName = value;
                OnPropertyChanged("SupplierName");
            }
        }

        /// <summary>
        /// An int, while GAAPStoreEntity.StoreId is a long, so copying that id here needs a cast.
        /// </summary>
        public int StoreId { get; set; }
        #endregion Property Declaration
    }
}
