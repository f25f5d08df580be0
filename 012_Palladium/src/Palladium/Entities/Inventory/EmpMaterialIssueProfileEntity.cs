/*
 * Holds a profile's name, description, display name and inactive flag; Id is nullable, so it may
 * be unset.
 */
namespace Palladium.Entities.Inventory
{
    public class EmpMaterialIssueProfileEntity : BaseEntity

    {
		public string Name { get; set; }

		public bool Inactive { get; set; }

		public long? Id { get; set; }

		public string Description { get; set; }

		public string DisplayName { get; set; }
	}
}
