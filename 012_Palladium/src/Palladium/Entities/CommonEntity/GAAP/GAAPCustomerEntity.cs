/*
 * Holds a customer's number, name and mapped GAAP account name, and raises OnPropertyChanged from
 * BaseEntity when any of the three changes; StoreId is a plain property.
 */
using NorreLio.Obberen.Common.Settings;
using System;
using System.Windows;

namespace Palladium.Entities.CommonEntity.GAAP
{
    public class GAAPCustomerEntity : BaseEntity
    {
        #region Variable Declaration

        private string _gAAPAccountName;
        private string _customerNumber;
        private string _customerName;

        #endregion Variable Declaration

        #region Property Declaration

        public string GAAPAccountName
        {
            // Trims only on read, so " 4000 " set here reads back as "4000"; null passes through
            // unchanged.
            get { return _gAAPAccountName != null ? _gAAPAccountName.Trim() : _gAAPAccountName; }
            set
            {
                // Stores the untrimmed value.
                _gAAPAccountName = value;
                OnPropertyChanged("GAAPAccountName");
            }
        }

        public string CustomerNumber
        {
            get { return _customerNumber; }
            set
            {
                _customerNumber = value;
                OnPropertyChanged("CustomerNumber");
            }
        }

        public string CustomerName
        {
            get { return _customerName; }
            set
            {
                _customerName = value;
                OnPropertyChanged("CustomerName");
            }
        }

        /// <summary>
        /// Setting StoreId raises no change notification.
        /// </summary>
        public int StoreId { get; set; }

        #endregion

    }
}
