namespace Palladium.Entities
{
    /// <summary>
    /// The eTIMS answer to a user registration.
    /// </summary>
    public class KenyaUserBranchResponseEntity
    {
        public string resultCd { get; set; }
        public string resultMsg { get; set; }
        public string resultDt { get; set; }
    }
}
