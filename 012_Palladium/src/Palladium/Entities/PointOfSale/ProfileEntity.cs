using Palladium.Entities;
using System.Collections.Generic;

namespace Palladium.Entities.PointOfSale
{
    /// <summary>
    /// POS screen or shortcut bar layout: grid size, font, tiles and images.
    /// </summary>
    public class ProfileEntity
    {
        /// <summary>
        /// POS Profile ID
        /// </summary>
        public int ProfileId { get; set; }
        /// <summary>
        /// Screen Name
        /// </summary>
        public string ScreenName { get; set; }

        /// <summary>
        /// Screen Description
        /// </summary>
        public string ScreenDescription { get; set; }

        /// <summary>
        /// Screen Grid Row
        /// </summary>
        public int ScreenGridRow { get; set; }

        /// <summary>
        /// Screen Grid Col
        /// </summary>
        public int ScreenGridCol { get; set; }

        /// <summary>
        /// Default Screen
        /// </summary>
        public bool? IsDefault { get; set; }

        /// <summary>
        /// Font Size
        /// </summary>
        public int? FontSize { get; set; }

        /// <summary>
        /// Profile Items Entity
        /// </summary>
        public List<ProfileItemEntity> ProfileItemEntities { get; set; }

        /// <summary>
        /// Is this Shortcutsbar
        /// </summary>
        public bool? IsShortcutsbar { get; set; }

        /// <summary>
        /// Profile Image Entity
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<ProfileImgEntity> ProfileImgEntities { get; set; }
        /// <summary>
        /// Font Family
        /// </summary>
        public string FontFamily { get; set; }

        /// <summary>
        /// Hex Font Color
        /// </summary>
        public string FontColor { get; set; }
        
    }
}
