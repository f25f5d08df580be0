/*
 * Maps tblWSServiceableItemOptFieldDetails rows for Entity Framework: the Value stored for field
 * FieldId on item ServiceableItemCode, with audit fields. All seven properties form one composite
 * key ordered by Column(Order).
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblWSServiceableItemOptFieldDetails")]
    public class tblWSServiceableItemOptFieldDetails
    {
		[Key, Column(Order = 0)]
		public long FieldId { get; set; }

		[Key, Column(Order = 1), StringLength(50)]
		public string ServiceableItemCode { get; set; }

		/// <summary>
		/// Value is text of up to 1000 characters whatever the field's type. Because it is part of
		/// the key, a different Value means a different row.
		/// </summary>
		[Key, Column(Order = 2), StringLength(1000)]
		public string Value { get; set; }

		[Key, Column(Order = 3)]
		public DateTime CreatedDate { get; set; }

		[Key, Column(Order = 4)]
		public DateTime UpdatedDate { get; set; }

		[Key, Column(Order = 5), StringLength(50)]
		public string CreatedBy { get; set; }

		[Key, Column(Order = 6), StringLength(50)]
		public string UpdatedBy { get; set; }

	}
}
