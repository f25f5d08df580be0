/*
 * Holds the bank feed connection settings as flat auto-properties. They raise no change
 * notification and are not validated. An empty or malformed endpoint, URL or version is kept as
 * given until a caller uses it.
 */
namespace Palladium.Entities.YodleeEntities
{
    /// <summary>
    /// Connection settings for the bank feed, including credentials, held as plain strings.
    /// </summary>
    public class DeveloperConfigurationEntity : BaseEntity
    {
        #region Declaration

        #endregion Declaration

        #region Property

        public int Id { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public string AdminloginName { get; set; }

        public string ClientID { get; set; }

        public string ClientSecret { get; set; }

        public string Endpoint { get; set; }

        public string FastlinkURL { get; set; }

        public string APIVersion { get; set; }

        #endregion Property
    
    }
}
