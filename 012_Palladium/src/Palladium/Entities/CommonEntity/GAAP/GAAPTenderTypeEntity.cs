/*
 * Pairs a payment type description with a ledger account number and description for one store. The
 * three strings notify bound views on every set, and StoreId does not.
 */
using NorreLio.Obberen.Common.Settings;
using System;
using System.Windows;

namespace Palladium.Entities.CommonEntity.GAAP
{
    public class GAAPTenderTypeEntity : BaseEntity
    {
        #region Variable Declaration

        private string _gAAPPayTypeDescription;
        private string _glAccountNumber;
        private string _glAccountDesc;

        #endregion Variable Declaration

        #region Property Declaration

        public string GAAPPayTypeDescription
        {
            // Only the description is trimmed on read, so " Cash " reads back as "Cash". The
            // account number and description come back exactly as stored.
            get { return _gAAPPayTypeDescription != null ? _gAAPPayTypeDescription.Trim() : _gAAPPayTypeDescription; }
            set
            {
                _gAAPPayTypeDescription = value;
                OnPropertyChanged("GAAPPayTypeDescription");
            }
        }

        public string GLAccountNumber
        {
            get { return _glAccountNumber; }
            set
            {
                _glAccountNumber = value;
                OnPropertyChanged("GLAccountNumber");
            }
        }

        public string GLAccountDesc
        {
            get { return _glAccountDesc; }
            set
            {
                _glAccountDesc = value;
                OnPropertyChanged("GLAccountDesc");
            }
        }

        public int StoreId { get; set; }

        #endregion

    }
}
