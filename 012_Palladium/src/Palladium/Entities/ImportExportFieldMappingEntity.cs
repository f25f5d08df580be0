/*
 * Maps a source field to a destination by name and index during import or export.
 */
namespace Palladium.Entities
{
    public class ImportExportFieldMappingEntity : BaseEntity
    {
        public ImportExportFieldMappingEntity()
        {
        }

        /// <summary>
        /// Typed as this same class, so each mapping can point to another mapping object. It is
        /// null until assigned.
        /// </summary>
        public ImportExportFieldMappingEntity DestinationFieldName { get; set; }

        private string _fieldName;
        /// <summary>
        /// Raises OnPropertyChanged on every set. SourceFieldName and FieldIndex do not.
        /// </summary>
        public string FieldName
        {
            get
            {
                return _fieldName;
            }
            set
            {
                _fieldName = value;
                OnPropertyChanged("FieldName");
            }
        }
        public int FieldIndex { get; set; }
        public string SourceFieldName { get; set; }
    }
}
