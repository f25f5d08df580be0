namespace Palladium.Entities.CommonEntity
{
    /// <summary>
    /// Entity for table: OptBagSize (supporting for UI binding and afferent)
    /// </summary>
    public class OptBagSizeEntity : BaseEntity
    {
        /// <summary>
        /// Table key. It is an int, so zero means not yet assigned.
        /// </summary>
        public int Id { get; set; }

        public string BagSize { get; set; }
    }
}
