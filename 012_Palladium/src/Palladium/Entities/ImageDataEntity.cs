/*
 * Holds an image's bytes, part number, ID and a default-image flag, with constructors for the
 * common ways of creating one.
 */
namespace Palladium.Entities
{

    public class ImageDataEntity : BaseEntity
    {
        private bool isDefaultImg;

        public ImageDataEntity() { }
        /// <summary>
        /// Sets the flag to false and ImageID to 0, so the image counts as not default and unsaved.
        /// PartNumber is left null.
        /// </summary>
        public ImageDataEntity(byte[] imageByte)
        {
            ImageByte = imageByte;
            IsDefaultImage = false;
            ImageID = 0;
        }
        /// <summary>
        /// Setting through the property rather than the field means construction also raises
        /// OnPropertyChanged for IsDefaultImage.
        /// </summary>
        public ImageDataEntity(byte[] imageByte, bool isDefaultImage, int imageID)
        {
            ImageByte = imageByte;
            IsDefaultImage = isDefaultImage;
            ImageID = imageID;
        }
        public string PartNumber { get; set; }
        /// <summary>
        /// Raises OnPropertyChanged, so a view can reflect a change in which image is the default.
        /// The other properties do not notify.
        /// </summary>
        public bool IsDefaultImage
        {
            get
            {
                return isDefaultImg;
            }
            set
            {
                isDefaultImg = value;
                OnPropertyChanged("IsDefaultImage");
            }
        }
        public byte[] ImageByte { get; set; }
        public int ImageID { get; set; }
    }
}
