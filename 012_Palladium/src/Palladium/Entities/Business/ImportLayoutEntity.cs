/*
 * Describes an import layout by its name, module, file type, id and inactive flag, plus an
 * ObservableCollection of ImportLayoutMapping pairs that link a source field name and id to a
 * destination field name and id.
 */
using NorreLio.Obberen.Common.Settings;

namespace Palladium.Entities.Business
{
    public class ImportLayoutMapping
    {
        public string SourceField { get; set; }

        public int SourceFieldId { get; set; }

        public string DestField { get; set; }

        public int DestFieldId { get; set; }
    }

    public class ImportLayoutEntity : BaseEntity
    {
        #region Primary Variables

        public string LayoutName { get; set; }

        public int Module { get; set; }

        public int ImportFileType { get; set; }

        public int ImportLayoutId { get; set; }

        public bool IsInactive { get; set; }

        #endregion

        #region Secondary Variables

        public System.Collections.ObjectModel.ObservableCollection<ImportLayoutMapping> ImportLayoutMappings { get; set; }

        #endregion

        /// <summary>
        /// Creates the mappings collection up front, so a new layout starts with an empty list
        /// rather than null.
        /// </summary>
        public ImportLayoutEntity()
        {
            this.ImportLayoutMappings = new System.Collections.ObjectModel.ObservableCollection<ImportLayoutMapping>();
        }
    }
}
