/*
 * Holds one stored import file record: ID, path and name, user name, creation time and file bytes,
 * plus a row selection flag.
 */
using System;

namespace Palladium.Entities.Inventory
{
    public class WmsImportEntity : BaseEntity
    {
        public long ID { get; set; }
        public string FilePath { get; set; }
        public string FileName { get; set; }
        public string UserName { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public byte[] File { get; set; }

        /// <summary>
        /// IsRowSelected is the only property that calls OnPropertyChanged, so a selection change
        /// is the one edit that makes the call.
        /// </summary>
        private bool _isRowSelected;

        public bool IsRowSelected
        {
            get { return _isRowSelected; }
            set { _isRowSelected = value; OnPropertyChanged("IsRowSelected"); }
        }

    }
}
