using System.IO;
using System.Windows.Media.Imaging;

namespace Palladium.Common.Helpers
{
    public static partial class CommonFunctions
    {
        /// <summary>
        /// Decodes stored image bytes for an Image control; null or empty bytes give no image.
        /// </summary>
        public static BitmapImage GetBitmapImage(byte[] imageByte)
        {
            if (imageByte == null || imageByte.Length == 0)
            {
                return null;
            }

            var image = new BitmapImage();
            using (var stream = new MemoryStream(imageByte))
            {
                image.BeginInit();
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = stream;
                image.EndInit();
            }

            image.Freeze();
            return image;
        }
    }
}
