/*
 * Maps tblWSServiceableItemType rows for Entity Framework: a type id, code, description, inactive
 * flag, audit fields and a service frequency. All nine properties form one composite key ordered
 * by Column(Order).
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblWSServiceableItemType")]
    public class tblWSServiceableItemType
    {
		[Key, Column(Order = 0)]
		public long ServiceableItemTypeId { get; set; }

		[Key, Column(Order = 1), StringLength(50)]
		public string ServiceableItemTypeCode { get; set; }

		[Key, Column(Order = 2), StringLength(250)]
		public string ServiceableItemTypeDescription { get; set; }

		[Key, Column(Order = 3)]
		public bool IsInactive { get; set; }

		[Key, Column(Order = 4)]
		public DateTime CreatedDate { get; set; }

		[Key, Column(Order = 5)]
		public DateTime UpdatedDate { get; set; }

		[Key, Column(Order = 6), StringLength(50)]
		public string CreatedBy { get; set; }

		[Key, Column(Order = 7), StringLength(50)]
		public string UpdatedBy { get; set; }

		/// <summary>
		/// FrequencyOfService is a decimal with no unit stated in the class, and no code here uses
		/// it to work out service dates.
		/// </summary>
		[Key, Column(Order = 8)]
		public decimal FrequencyOfService { get; set; }

	}
}
