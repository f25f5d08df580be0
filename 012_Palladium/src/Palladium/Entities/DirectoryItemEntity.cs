using System;
using System.Collections.ObjectModel;

namespace Palladium.Entities
{
    /// <summary>
    /// Represents a directory item (directory or file or parent folders to look at)
    /// </summary>
    public class DirectoryItemEntity : BaseEntity
    {
        /// <summary>
        /// Gets the path to access this file or directory.
        /// </summary>
        public Uri BaseUri { get; set; }
        /// <summary>
        /// Backing fields for the notifying properties below. Writing a field directly raises no
        /// change notification.
        /// </summary>
        private ObservableCollection<DirectoryItemEntity> _items;
        private bool _isDirectory;
        private string _name;
        private DateTime _datecreated;

        /// <summary>
        /// Gets items
        /// </summary>
        public ObservableCollection<DirectoryItemEntity> Items
        {
            // Items starts out null. Nothing here creates the collection, so readers must handle
            // null.
            get { return _items; }
            set
            {
                // Replacing the collection raises "Items". Adding or removing entries raises only
                // the collection's own events.
                _items = value;
                OnPropertyChanged("Items");
            }
        }

        /// <summary>
        /// Gets the path to access this file or directory.
        /// </summary>
        public string AbsolutePath
        {
            get
            {
                // Built from BaseUri's string form plus "/" and Name. A null BaseUri gives
                // "/Name", and a BaseUri ending in "/" gives a double slash. Changing BaseUri or
                // Name raises no notification for AbsolutePath.
                return string.Format("{0}/{1}", BaseUri, Name);
            }
        }
        /// <summary>
        /// Gets or sets the name of the directory or file.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                // The event is raised on every set, even when the value is unchanged.
                _name = value;
                OnPropertyChanged("Name");
            }
        }
        /// <summary>
        /// Sets and Gets if current item is directory or not
        /// </summary>
        public bool IsDirectory
        {
            get { return _isDirectory; }
            set
            {
                _isDirectory = value;
                OnPropertyChanged("IsDirectory");
            }
        }

        /// <summary>
        /// Gets or sets the date created.
        /// </summary>
        /// <value>The date created.</value>
        public DateTime DateCreated
        {
            get { return _datecreated; }
            set
            {
                _datecreated = value;
                OnPropertyChanged("DateCreated");
            }
        }
    }
}
