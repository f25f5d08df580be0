/*
 * Carries one image of an asset as raw bytes, keyed by Image_ID, with a flag for the default
 * image.
 */
namespace Palladium.Entities
{
    public class AssetImgEntity
    {
        public int Image_ID { get; set; }
        public string AssetCode { get; set; }
        public byte[] imgData { get; set; }
        public bool DefaultImage { get; set; }
    }

}
