using System;

namespace Palladium.Entities.ControlPanel
{
    /// <summary>
    /// Project row with its customer and center. CenterID is nullable, so a project may carry a
    /// Center name without an ID, and callers must check HasValue before using it.
    /// </summary>
    public class UtilityProjectsEntity : BaseEntity
    {
        /// <summary>
        /// Gets Sets the string ProjNumber
        /// </summary>
        public string ProjNumber { get; set; }

        /// <summary>
        /// Gets Sets the string ProjName
        /// </summary>
        public string ProjName { get; set; }

        /// <summary>
        /// Gets Sets the bool Inactive
        /// </summary>
        public bool Inactive { get; set; }

        /// <summary>
        /// Gets Sets the string CustName
        /// </summary>
        public string CustName { get; set; }

        /// <summary>
        /// Gets Sets the string CustDesc
        /// </summary>
        public string CustDesc { get; set; }

        /// <summary>
        /// Gets Sets the string Center
        /// </summary>
        public string Center { get; set; }

        /// <summary>
        /// Gets Sets the Guid? CenterID
        /// </summary>
        public Guid? CenterID { get; set; }
    }
}
