/*
 * Maps tblWSServiceableItem rows for Entity Framework: an item's code, type id, description, owner
 * and customer data, asset data, service dates, audit fields, image and name. All 19 properties
 * carry [Key], so together they form one composite key ordered by Column(Order).
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblWSServiceableItem")]
    public class tblWSServiceableItem
    {
		[Key, Column(Order = 0), StringLength(50)]
		public string ServiceableItemCode { get; set; }

		/// <summary>
		/// ServiceableItemTypeId has the same name and type as the key column in
		/// tblWSServiceableItemType, but no navigation property or foreign-key attribute links the
		/// two here.
		/// </summary>
		[Key, Column(Order = 1)]
		public long ServiceableItemTypeId { get; set; }

		[Key, Column(Order = 2), StringLength(100)]
		public string ServiceableItemDescription { get; set; }

		/// <summary>
		/// OwnerCode allows up to 500 characters, while CustomerCode allows only 50. Both detail
		/// fields allow up to 2000.
		/// </summary>
		[Key, Column(Order = 3), StringLength(500)]
		public string OwnerCode { get; set; }

		[Key, Column(Order = 4), StringLength(50)]
		public string CustomerCode { get; set; }

		[Key, Column(Order = 5), StringLength(2000)]
		public string OwnerDetails { get; set; }

		[Key, Column(Order = 6), StringLength(2000)]
		public string CustomerDetails { get; set; }

		[Key, Column(Order = 7)]
		public bool IsInternalAsset { get; set; }

		[Key, Column(Order = 8), StringLength(50)]
		public string AssetNumber { get; set; }

		[Key, Column(Order = 9), StringLength(50)]
		public string AssetServiceCostAccount { get; set; }

		/// <summary>
		/// LastServiceDate and NextServiceDate are non-nullable, so both must hold a value. Nothing
		/// here computes the next date from a type's FrequencyOfService.
		/// </summary>
		[Key, Column(Order = 10)]
		public DateTime LastServiceDate { get; set; }

		[Key, Column(Order = 11)]
		public DateTime NextServiceDate { get; set; }

		[Key, Column(Order = 12)]
		public bool IsInactive { get; set; }

		[Key, Column(Order = 13)]
		public DateTime CreatedDate { get; set; }

		[Key, Column(Order = 14)]
		public DateTime UpdatedDate { get; set; }

		[Key, Column(Order = 15), StringLength(50)]
		public string CreatedBy { get; set; }

		[Key, Column(Order = 16), StringLength(50)]
		public string UpdatedBy { get; set; }

		/// <summary>
		/// TypeName "image" stores the byte array in an SQL Server image column. As a key part,
		/// these bytes also count toward the row's identity.
		/// </summary>
		[Key, Column(Order = 17, TypeName = "image")]
		public byte[] ServiceableItemImage { get; set; }

		[Key, Column(Order = 18), StringLength(50)]
		public string ServiceableItemName { get; set; }

	}
}
