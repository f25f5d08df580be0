using Palladium.Entities;
using System;

namespace Palladium.Entities.PointOfSale
{
    /// <summary>
    /// Image belonging to a POS profile, joined by ProfileID.
    /// </summary>
    public class ProfileImgEntity
    {
        /// <summary>
        /// POS Profile Image ID
        /// </summary>
        public int Image_ID { get; set; }

        /// <summary>
        /// POS Profile ID
        /// </summary>
        public int ProfileID { get; set; }

        /// <summary>
        /// Profile Image as Byte
        /// </summary>
        public byte[] imgData { get; set; }

        /// <summary>
        /// Set this image as default for POS Profile
        /// </summary>
        public bool DefaultImage { get; set; }
    }
}
