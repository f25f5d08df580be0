/*
 * Describes a contract billing type: its code and description, activation and termination
 * settings, charge schedule numbers and an optional occurrence limit. Inactive is derived from
 * IsInactive, and everything else is a plain auto-property.
 */
using System;

namespace Palladium.Entities
{
    public class ContractBillingTypesEntity
    {
        private int _inactive;

        public long? ID { get; set; }

        public string ContBillType { get; set; }

        public string ContBillTypeDesc { get; set; }

        public bool IsChargeImmediate { get; set; }

        public bool? IsInactive { get; set; }

        /// <summary>
        /// Returns 1 only when IsInactive is true, so both null and false give 0.
        /// </summary>
        public int Inactive
        {
            get
            {
                _inactive = IsInactive == true ? 1 : 0;
                return _inactive;
            }
        }

        public bool? IsActivateonCreation { get; set; }

        public bool? IsTerminate { get; set; }

        /// <summary>
        /// Non-nullable, unlike SystemDate, so when unset it reads as DateTime.MinValue.
        /// </summary>
        public DateTime SystemDateNew { get; set; }

        public int ChargeonDay { get; set; }

        public int ChargeonEveryDay { get; set; }

        public int ChargeonFreq { get; set; }

        public int ChargeonFreqType { get; set; }

        public bool IsLimitOccurrence { get; set; }

        public int LimitOccurrenceTimes { get; set; }

        public DateTime? ActivateFrom { get; set; }

        public DateTime? TerminateOn { get; set; }

        public DateTime? SystemDate { get; set; }
    }
}
