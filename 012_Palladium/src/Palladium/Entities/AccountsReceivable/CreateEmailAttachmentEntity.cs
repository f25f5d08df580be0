/*
 * Bundles a file path, a customer email address and email body text for one attachment email.
 */
namespace Palladium.Entities.AccountsReceivable
{
    public class CreateEmailAttachmentEntity {
        public string FilePath { get; set; }
        public string CustmerEmail { get; set; }
        public string EmailText { get; set; }        
    }
}
