namespace Palladium.Entities 
{
    /// <summary>
    /// A custom report definition. Module is a byte, so the range is 0 to 255.
    /// </summary>
    public class CustRptEntity : BaseEntity 
    {
        #region Constructor Declaration

        public CustRptEntity()
        {
        }
        #endregion

        #region Property Declaration

        /// <summary>
        /// Name is the identifying key for a report, as the note on OldName says.
        /// </summary>
        public string Name { get; set; }
        public string Desc { get; set; }
        public byte Module { get; set; }
        public string Path { get; set; }
        /// <summary>
        /// This property CAN NOT de used to identify a record. It is a custom function
        /// and carries no meaning to the business entity.
        /// To Identify a report, use Name property
        /// </summary>
        public string OldName { get; set; }

        #endregion
    }
}
