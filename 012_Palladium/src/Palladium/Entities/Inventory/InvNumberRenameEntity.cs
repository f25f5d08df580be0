/*
 * Plain record of item text for renaming and searching, with a part number and description.
 */
namespace Palladium.Entities.Inventory
{
    public class InvNumberRenameEntity : BaseEntity
    {
        public string Items { get; set; }

        public string ItemRename { get; set; }

        public string ItemSearch { get; set; }

        public string strPartNumber { get; set; }

        public string strDesc { get; set; }
    }
}
