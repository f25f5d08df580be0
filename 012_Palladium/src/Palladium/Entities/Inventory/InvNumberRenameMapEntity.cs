/*
 * Pairs a document line's current part number and description with proposed new values. Only
 * PartNumberNew and PartDescNew pass their names to OnPropertyChanged when set; the remaining
 * properties are plain auto-properties.
 */
using System;

namespace Palladium.Entities.Inventory
{
    public class InvNumberRenameMapEntity : BaseEntity
    {
        private string _partNumberNew;
        private string _partDescNew;

        public string Document { get; set; }
        public DateTime JournalDate { get; set; }
        public int LineNo { get; set; }
        public byte Type { get; set; }
        public string PartNumberNew { get => _partNumberNew; set { _partNumberNew = value; OnPropertyChanged(nameof(PartNumberNew)); } }
        public string PartNumber { get; set; }
        public string PartDescNew { get => _partDescNew; set { _partDescNew = value; OnPropertyChanged(nameof(PartDescNew)); } }
        public string Desc { get; set; }
        public string TypeDesc { get; set; }
    }
}
