namespace Palladium.Entities.ControlPanel
{
    /// <summary>
    /// Connection settings for a data source. Password is a plain string property, and Port
    /// defaults to 0 when never set.
    /// </summary>
    public class UtilitySetupConnectionEntity : BaseEntity
    {
        /// <summary>
        /// Gets Sets the string Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets Sets the string Type
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Gets Sets the string User
        /// </summary>
        public string User { get; set; }

        /// <summary>
        /// Gets Sets the string Password
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Gets Sets the string Company
        /// </summary>
        public string Company { get; set; }

        /// <summary>
        /// Gets Sets the string ServerName
        /// </summary>
        public string ServerName { get; set; }

        /// <summary>
        /// Gets Sets the bool Evo
        /// </summary>
        public bool Evo { get; set; }

        /// <summary>
        /// Gets Sets the int Port
        /// </summary>
        public int Port { get; set; }
    }
}
