/*
 * Describes a system field available to import or export, and keeps its display name and group
 * text in step with its name and whether it is optional. Setting either FieldName or IsOptional
 * calls SetFieldValue, so the final values are consistent whichever is set first.
 */
namespace Palladium.Entities
{
    public class ImportExportSystemFieldEntity : BaseEntity
    {
        public ImportExportSystemFieldEntity()
        {
        }

        private string _fieldName;
        public string FieldName
        {
            get
            {
                return _fieldName;
            }
            set
            {
                _fieldName = value;
                // Recomputes the display values on each assignment, using the current optional
                // flag.
                SetFieldValue(_fieldName);
            }
        }
        private bool _isOptional = false;
        public bool IsOptional
        {
            get
            {
                return _isOptional;
            }
            set
            {
                // Recomputes with the stored name. If FieldName is still null at this point,
                // SetFieldValue does nothing, and the later FieldName set fills the values in.
                _isOptional = value;
                SetFieldValue(_fieldName);
            }
        }
        public string DisplayFieldName { get; set; }
        public int FieldIndex { get; set; }
        public string OptionalGroupText { get; set; }

        /// <summary>
        /// Mandatory fields get an asterisk. For example, "Code" gives "Code*" under "Mandatory
        /// Fields". A null or blank name leaves both values as they were. Values assigned directly
        /// to DisplayFieldName or OptionalGroupText are overwritten the next time this runs.
        /// </summary>
        public void SetFieldValue(string strFieldName)
        {
            if (!string.IsNullOrWhiteSpace(strFieldName))
            {
                if (!_isOptional)
                {
                    DisplayFieldName = strFieldName + "*";
                    OptionalGroupText = "Mandatory Fields";
                }
                else
                {
                    DisplayFieldName = strFieldName;
                    OptionalGroupText = "Optional Fields";
                }
            }
        }
    }
}
