/*
 * Holds one field-type record: an integer ID, the type text, an inactive flag and created/updated
 * stamps. It derives from no base class, so unlike the entities around it it has no
 * OnPropertyChanged.
 */
using System;

namespace Palladium.Entities
{
	public class FieldTypeMasterEntity
	{
		#region Entity Properties

		/// <summary>
		/// FieldType
		/// </summary>
		public int ID { get; set; }

		public string FieldType { get; set; }

		public Boolean IsInactive { get; set; }

		public DateTime CreatedDate { get; set; }

		public DateTime UpdatedDate { get; set; }

		public string CreatedBy { get; set; }

		public string UpdatedBy { get; set; }

		#endregion
	}
}
