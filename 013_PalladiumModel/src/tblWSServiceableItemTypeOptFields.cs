/*
 * Maps tblWSServiceableItemTypeOptFields rows for Entity Framework. Each row defines one optional
 * field for a serviceable item type by id, with a numeric FieldType, name, description, mandatory
 * flag, display order and ItemList text. FieldId has the same name and type as in
 * tblWSServiceableItemOptFieldDetails. All twelve properties form one composite key ordered by
 * Column(Order).
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblWSServiceableItemTypeOptFields")]
    public class tblWSServiceableItemTypeOptFields
    {
		[Key, Column(Order = 0)]
		public long FieldId { get; set; }

		[Key, Column(Order = 1)]
		public long ServiceableItemTypeId { get; set; }

		[Key, Column(Order = 2)]
		public int FieldType { get; set; }

		[Key, Column(Order = 3), StringLength(50)]
		public string FieldName { get; set; }

		[Key, Column(Order = 4), StringLength(150)]
		public string Description { get; set; }

		/// <summary>
		/// IsMandatory is only stored; nothing in this class checks that a mandatory field has a
		/// value.
		/// </summary>
		[Key, Column(Order = 5)]
		public bool IsMandatory { get; set; }

		/// <summary>
		/// DisplayOrder is a short, so it holds values from -32768 to 32767.
		/// </summary>
		[Key, Column(Order = 6)]
		public short DisplayOrder { get; set; }

		/// <summary>
		/// ItemList is capped at 50 characters, and the class does not parse or split it.
		/// </summary>
		[Key, Column(Order = 7), StringLength(50)]
		public string ItemList { get; set; }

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
