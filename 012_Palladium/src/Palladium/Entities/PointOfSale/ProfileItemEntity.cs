using System;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;

namespace Palladium.Entities.PointOfSale
{
    /// <summary>
    /// One tile placed on a profile grid, with position, span, look and an optional link to another
    /// profile.
    /// </summary>
    public class ProfileItemEntity : BaseEntity
    {
        /// <summary>
        /// Profile Item Master ID
        /// </summary>
        public int ProfileItemID { get; set; }

        /// <summary>
        /// Item ID
        /// </summary>
        public string ItemID { get; set; }

        /// <summary>
        /// Profile Master ID
        /// </summary>
        public int ProfileID { get; set; }

        /// <summary>
        /// Item Shape from TextBlock.Text Property
        /// </summary>
        public string ItemShape { get; set; }

        /// <summary>
        /// Item Background Color from Textblock.Foreground Property
        /// </summary>
        public string ItemBackground { get; set; }

        /// <summary>
        /// Item Grid Row
        /// </summary>
        public int ItemRow { get; set; }

        /// <summary>
        /// Item Grid Column
        /// </summary>
        public int ItemCol { get; set; }

        /// <summary>
        /// Item Row Span
        /// </summary>
        public int ItemRowSpan { get; set; }

        /// <summary>
        /// Item Column Span
        /// </summary>
        public int ItemColSpan { get; set; }

        /// <summary>
        /// Only ButtonType raises a change notice; the other tile fields do not.
        /// </summary>
        MultiLangComboBoxEntity _buttonType;
        public MultiLangComboBoxEntity ButtonType
        {
            get
            {
                return _buttonType;
            }
            set
            {
                _buttonType = value;
                OnPropertyChanged("ButtonType");
            }
        }

        public bool IsButtonType { get; set; }
        public bool IsImageVisible { get; set; }


        /// <summary>
        /// Item Description
        /// </summary>
        public string ItemDescription { get; set; }

        /// <summary>
        /// Link Profile ID
        /// </summary>
        public int LinkProfileID { get; set; }
        
        /// <summary>
        /// Profile Name
        /// </summary>
        public string ProfileName { get; set; }

        /// <summary>
        /// Sort By - Tiles Names
        /// </summary>
        public string SortByTilesNames { get; set; }
    }
}
