/*
 * Nests an alias-and-key pair inside a model object under its publicKey property.
 */
namespace Palladium.Entities
{
    public class PublicKey
    {
        public string alias { get; set; }
        public string key { get; set; }
    }

    public class PublicKeyModel
    {
        public PublicKey publicKey { get; set; }
    }
}
