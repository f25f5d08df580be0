namespace Palladium.Entities
{
    /// <summary>
    /// An eTIMS request to register a user with the branch.
    /// </summary>
    public class KenyaUserBranchRequestEntity
    {
        public string tin { get; set; }
        public string bhfId { get; set; }
    }
}
