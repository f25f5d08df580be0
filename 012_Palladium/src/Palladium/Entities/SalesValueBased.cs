/*
 * Defines three value-based pricing types: a definition with apply and inactive flags, a detail
 * row with category, value range, special values and discount, and a header with a date range. The
 * detail row and header each carry a Guid ValueBasedID, but no code here links them or checks that
 * they match. Only the detail row raises change notifications, and only for Category, ValueFrom
 * and ValueTo.
 */
using System;

namespace Palladium.Entities
{
    /// <summary>
    /// Keeps Is-prefixed flags, bit-prefixed flags and string forms side by side. Each is stored
    /// separately, so setting IsApplyTax changes neither bitApplyTax nor ApplyTax.
    /// </summary>
    public class ValueBasedEntity : BaseEntity
    {
        public Guid uidValueBasedID { get; set; }

        public string ValueBased { get; set; }

        public bool Inactive { get; set; }

        public string Description { get; set; }

        public bool IsApplyItem { get; set; }

        public bool IsApplyTax { get; set; }

        public string Status { get; set; }

        public string ApplyItem { get; set; }

        public string ApplyTax { get; set; }

        public bool bitInactive { get; set; }
                
        public bool bitApplyItem { get; set; }

        public bool bitApplyTax { get; set; }
    }

    /// <summary>
    /// Type is a byte limited to 0 to 255, and Category, ValueFrom and ValueTo are the only members
    /// that notify.
    /// </summary>
    public class ValueBasedPricingDTEntity : BaseEntity
    {
        public Guid ValueBasedID { get; set; }

        public byte Type { get; set; }

        public int LineNo { get; set; }

        private string _category;
        public string Category
        {
            get { return _category; }
            set
            {
                _category = value;
                OnPropertyChanged("Category");
            }
            
        }

        /// <summary>
        /// CategoryTo is a plain property, so changing it raises no notification, unlike Category.
        /// </summary>
        public string CategoryTo { get; set; }

        public string UserData { get; set; }

        /// <summary>
        /// This backing member is public, so code that assigns _valueFrom directly changes
        /// ValueFrom without raising PropertyChanged.
        /// </summary>
        public decimal _valueFrom { get; set; }
        public decimal ValueFrom
        {
            get { return _valueFrom; }
            set
            {
                _valueFrom = value;
                OnPropertyChanged("ValueFrom");
                
            }
        }

        /// <summary>
        /// Same as _valueFrom, so writing _valueTo directly skips the ValueTo notification.
        /// </summary>
        public decimal _valueTo { get; set; }
        public decimal ValueTo
        {
            get { return _valueTo; }
            set
            {
                _valueTo = value;
                OnPropertyChanged("ValueTo");
                
            }
        }

        public decimal SpecialValue { get; set; }

        public decimal SpecialValueTo { get; set; }

        public string PartNumber { get; set; }

        public string Desc { get; set; }

        public bool IsApplyTax { get; set; }

        public bool Inactive { get; set; }

        public bool Select { get; set; }

        public string ValueBased { get; set; }
        public string InvCategory { get; set; }
        /// <summary>
        /// Non-nullable dates, so an unset StartDate or FinishDate reads as DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime StartDate { get; set; }
        public DateTime FinishDate { get; set; }
        public decimal DiscPerc { get; set; }
        public string InvType { get; set; }
    }

    public class ValueBasedPricingEntity : BaseEntity
    {
        public Guid ValueBasedID { get; set; }

        public string ValueBased { get; set; }

        /// <summary>
        /// The header's dates are also non-nullable and default to DateTime.MinValue when unset.
        /// </summary>
        public DateTime StartDate { get; set; }

        public DateTime FinishDate { get; set; }

        public bool Inactive { get; set; }
    }
}
