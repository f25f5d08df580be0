/*
 * Tree node data in which ID and ParentID are plain ints, with no check that a ParentID matches
 * any ID. Only IsTreeForeColor raises a change notice, so later edits to Node, ID, ParentID or
 * CenterID are not announced.
 */
using System;

namespace Palladium.Entities
{
    public class CenterPickerTreeViewDataEntity : BaseEntity
    {
        public int ID { get; set; }
        public string Node { get; set; }
        public int ParentID { get; set; }
        public Guid CenterID { get; set; }

        private bool _isTreeForeColor;
        public bool IsTreeForeColor
        {
            get
            {
                return _isTreeForeColor;
            }
            set
            {
                _isTreeForeColor = value;
                OnPropertyChanged("IsTreeForeColor");
            }
        }
    }
}
