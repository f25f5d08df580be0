/*
 * Maps a GAAP department to a revenue account and a purchases account, each with a description.
 * Every string setter stores the value and raises OnPropertyChanged with its property name, while
 * StoreId does not notify.
 */
using NorreLio.Obberen.Common.Settings;
using System;
using System.Windows;

namespace Palladium.Entities.CommonEntity.GAAP
{
    public class GAAPDepartmentEntity : BaseEntity
    {
        #region Variable Declaration

        private string _gAAPDepartment;
        private string _revenueAccountNumber;
        private string _revenueAccountDesc;
        private string _purchasesAccountNumber;
        private string _purchaseAccountDesc;

        #endregion

        #region Property Declaration

        public string GAAPDepartment
        {
            // Only this property is trimmed, and only when read. For example, " SALES " reads as
            // "SALES" while the field keeps the spaces, and null comes back as null.
            get { return _gAAPDepartment != null ? _gAAPDepartment.Trim() : _gAAPDepartment; }
            set
            {
                _gAAPDepartment = value;
                OnPropertyChanged("GAAPDepartment");
            }
        }

        public string RevenueAccountNumber
        {
            get { return _revenueAccountNumber; }
            set
            {
                _revenueAccountNumber = value;
                OnPropertyChanged("RevenueAccountNumber");
            }
        }

        public string RevenueAccountDesc
        {
            get { return _revenueAccountDesc; }
            set
            {
                _revenueAccountDesc = value;
                OnPropertyChanged("RevenueAccountDesc");
            }
        }

        /// <summary>
        /// This name uses Purchases but PurchaseAccountDesc uses Purchase; each notification string
        /// matches its own property, so bindings need the exact spelling.
        /// </summary>
        public string PurchasesAccountNumber
        {
            get { return _purchasesAccountNumber; }
            set
            {
                _purchasesAccountNumber = value;
                OnPropertyChanged("PurchasesAccountNumber");
            }
        }

        public string PurchaseAccountDesc
        {
            get { return _purchaseAccountDesc; }
            set
            {
                _purchaseAccountDesc = value;
                OnPropertyChanged("PurchaseAccountDesc");
            }
        }

        public int StoreId { get; set; }

        #endregion

    }
}
