/*
 * Maps tblWSServiceableItemHistory rows for Entity Framework. Each row holds a job number, a
 * serviceable item code, an invoiced date, owner, customer, remark, amount, an internal flag and
 * audit fields. All 12 properties carry [Key] and form one composite key ordered by Column(Order).
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblWSServiceableItemHistory")]
    public class tblWSServiceableItemHistory
    {
		[Key, Column(Order = 0), StringLength(50)]
		public string JobNumber { get; set; }

		/// <summary>
		/// ServiceavleItemCode matches an item only by value; no navigation property or foreign-key
		/// attribute is declared.
		/// </summary>
		[Key, Column(Order = 1), StringLength(50)]
		public string ServiceavleItemCode { get; set; }

		[Key, Column(Order = 2)]
		public DateTime InvoicedDate { get; set; }

		[Key, Column(Order = 3), StringLength(50)]
		public string Owner { get; set; }

		[Key, Column(Order = 4), StringLength(50)]
		public string Customer { get; set; }

		/// <summary>
		/// Remark allows up to 4000 characters, the largest text field in this table.
		/// </summary>
		[Key, Column(Order = 5), StringLength(4000)]
		public string Remark { get; set; }

		/// <summary>
		/// Amount has no precision attribute, so EF's default decimal mapping applies.
		/// </summary>
		[Key, Column(Order = 6)]
		public decimal Amount { get; set; }

		[Key, Column(Order = 7)]
		public bool IsInternal { get; set; }

		[Key, Column(Order = 8)]
		public DateTime CreatedDate { get; set; }

		[Key, Column(Order = 9)]
		public DateTime UpdatedDate { get; set; }

		[Key, Column(Order = 10), StringLength(50)]
		public string CreatedBy { get; set; }

		[Key, Column(Order = 11), StringLength(50)]
		public string UpdatedBy { get; set; }

	}
}
