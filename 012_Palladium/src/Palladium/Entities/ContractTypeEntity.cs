/*
 * Contract type with a notifying ContractType name, a 64-bit ContractTypeId and a ContractTypeOld
 * string that setting ContractType does not update.
 */
using System;

namespace Palladium.Entities
{
    public class ContractTypeEntity : BaseEntity
    {
        private string _contractType;
        public string ContractType
        {
            get
            {
                return _contractType;
            }
            set
            {
                _contractType = value;
                OnPropertyChanged("ContractType");
            }
        }
        public Int64 ContractTypeId { get; set; }
        public string ContractTypeOld { get; set; }
    }
}
