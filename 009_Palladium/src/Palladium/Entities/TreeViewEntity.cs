namespace Palladium.Entities
{
    /// <summary>
    /// A node of the access-rights tree (tblAccessRightsMaster) and whether the user holds it.
    /// </summary>
    public class TreeViewEntity
    {
        public string Id { get; set; }
        public string ParentId { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public int Level { get; set; }
        public string Group { get; set; }
        public string TabName { get; set; }
        public int DisplayOrder { get; set; }
        public bool IsChecked { get; set; }
    }
}
