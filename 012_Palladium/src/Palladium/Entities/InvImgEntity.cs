/*
 * Holds one stored image for a part: an int ImageID, raw bytes in imgData, an ImagePath string and
 * a default flag, with no logic.
 */
namespace Palladium.Entities
{
    public class InvImgEntity : BaseEntity
    {
        #region Constructor

        public InvImgEntity()
        {

        }

        #endregion Constructor

        #region Properties

        public int ImageID { get; set; }
        public string PartNumber { get; set; }
        public byte[] imgData { get; set; }
        public bool IsDefaultImage { get; set; }
        public string ImagePath { get; set; }

        #endregion Properties

        #region Private members

        #endregion Private members

    }
}
