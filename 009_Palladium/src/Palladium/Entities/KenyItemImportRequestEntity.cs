namespace Palladium.Entities
{
    /// <summary>
    /// An eTIMS request to update imported items (tin and bhfId name the taxpayer and branch).
    /// </summary>
    public class KenyItemImportRequestEntity
    {
        public string tin { get; set; }
        public string bhfId { get; set; }
    }
}
