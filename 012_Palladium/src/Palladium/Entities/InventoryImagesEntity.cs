/*
 * Tracks a part's image set together with its loading and editing state, passing each change of
 * the state properties to the inherited OnPropertyChanged. Setting IsImageLoaded also copies its
 * value into IsViewImageEnable, so the two are equal after each load change. IsViewImageEnable can
 * still be set on its own afterwards. The members in the Previous region are plain auto-properties
 * that raise nothing.
 */
using System.Collections.Generic;

namespace Palladium.Entities
{
    public class InventoryImagesEntity : BaseEntity
    {
        bool _isImageLoaded;
        bool _isViewImageEnable;
        int _imageCount;
        List<ImageDataEntity> _imageGroup;
        bool _isEdit;
        bool _isImageLoadedFromDB;
        public InventoryImagesEntity()
        {
            // Assigning through the ImageGroup setter means an empty list exists from construction
            // and an ImageGroup notification is already raised in the constructor.
            ImageGroup = new List<ImageDataEntity>();
        }
        public string Description { get; set; }
        public bool IsImageLoaded
        {
            get
            {
                return _isImageLoaded;
            }
            set
            {
                _isImageLoaded = value;
                OnPropertyChanged("IsImageLoaded");
                // Runs after the field is stored, so it reads the new value; for example, setting
                // true raises IsImageLoaded and then IsViewImageEnable, both true.
                IsViewImageEnable = IsImageLoaded;
            }
        }
        public bool IsViewImageEnable
        {
            get
            {
                return _isViewImageEnable;
            }
            set
            {
                _isViewImageEnable = value;
                OnPropertyChanged("IsViewImageEnable");
            }
        }

         public List<ImageDataEntity> ImageGroup
        {
            get { return _imageGroup; }
            set
            {
                _imageGroup = value;
                // Only replacing the whole list notifies; adding or removing items in ImageGroup
                // raises nothing here.
                OnPropertyChanged("ImageGroup");
            }
        }
        public int ImageCount
        {
            get
            {
                return _imageCount;
            }
            set
            {
                _imageCount = value;
                OnPropertyChanged("ImageCount");
            }
        }

        public bool IsEdit
        {
            get
            {
                return _isEdit;
            }
            set
            {
                _isEdit = value;
                OnPropertyChanged("IsEdit");
            }
        }

        public bool IsImageLoadedFromDB
        {
            get
            {
                return _isImageLoadedFromDB;
            }
            set
            {
                _isImageLoadedFromDB = value;
                OnPropertyChanged("IsImageLoadedFromDB");
            }
        }
        #region Previous
        public int ImageID { get; set; }
        public string PartNumber { get; set; }

        public byte[] ImageData { get; set; }

        public bool IsDefaultImage { get; set; }

        #endregion Previous

    }



}
