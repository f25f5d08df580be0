/*
 * Maps one store record for Entity Framework to the table tblUtilityPervMultiStore: a short code
 * and description, a blocked flag, five postal and five physical address lines and contact
 * details. Every column except the integer key is nullable.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
	[Table("tblUtilityPervMultiStore")]
	public class tblUtilityPervMultiStore
	{
		[StringLength(3)]
		public string StoreCode { get; set; }
		[StringLength(40)]
		public string Description { get; set; }
		/// <summary>
		/// A nullable bool has three states, so a test such as Blocked == true treats null the same
		/// as false.
		/// </summary>
		public Nullable<bool> Blocked { get; set; }
		/// <summary>
		/// DefaultStore has the same three-character width as StoreCode.
		/// </summary>
		[StringLength(3)]
		public string DefaultStore { get; set; }
		[StringLength(30)]
		public string PostalAddress01 { get; set; }
		[StringLength(30)]
		public string PostalAddress02 { get; set; }
		[StringLength(30)]
		public string PostalAddress03 { get; set; }
		[StringLength(30)]
		public string PostalAddress04 { get; set; }
		[StringLength(30)]
		public string PostalAddress05 { get; set; }
		[StringLength(30)]
		public string PhysicalAddress01 { get; set; }
		[StringLength(30)]
		public string PhysicalAddress02 { get; set; }
		[StringLength(30)]
		public string PhysicalAddress03 { get; set; }
		[StringLength(30)]
		public string PhysicalAddress04 { get; set; }
		[StringLength(30)]
		public string PhysicalAddress05 { get; set; }
		[StringLength(16)]
		public string Contact { get; set; }
		[StringLength(16)]
		public string Telephone { get; set; }
		[StringLength(16)]
		public string Fax { get; set; }
		[StringLength(16)]
		public string Cellphone { get; set; }
		[StringLength(50)]
		public string Email { get; set; }
		[Key]
		public int UtilityPervMultiStoreID { get; set; }
	}
}
