/*
 * Plain record of a category with its description, subcategory and subcategory group.
 */
namespace Palladium.Entities.Inventory
{
    public class InvGroupSubCat
    {
        public string Category { get; set; }

        public string Desc { get; set; }

        public string SubCategory { get; set; }

        public string SubCategoryGroup { get; set; }
    }
}
