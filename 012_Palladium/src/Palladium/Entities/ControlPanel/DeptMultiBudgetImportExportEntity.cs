/*
 * Holds one departmental budget row for import or export: GL number, department number, budget
 * name and description, twelve decimal period amounts and a load result text, with a selection
 * flag whose setter passes its name to BaseEntity's OnPropertyChanged.
 */
namespace Palladium.Entities.ControlPanel
{
    public class DeptMultiBudgetImportExportEntity : BaseEntity
    {
        #region Constructors
        public DeptMultiBudgetImportExportEntity()
        {
        }
        #endregion
        #region Variables
        /// <summary>
        /// Private auto-property backing IsSelected; it starts as false.
        /// </summary>
        private bool _isSelected { get; set; }
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                _isSelected = value;
                // The string literal must match the property name.
                OnPropertyChanged("IsSelected");
            }
        }
        #endregion
        public string GLNumber { get; set; }
        public string BudgetName { get; set; }
        public string BudgetDesc { get; set; }
        /// <summary>
        /// A plain int, so a row with no department set reads as 0.
        /// </summary>
        public int Dept { get; set; }
        public decimal Period1 { get; set; }
        public decimal Period2 { get; set; }
        public decimal Period3 { get; set; }
        public decimal Period4 { get; set; }
        public decimal Period5 { get; set; }
        public decimal Period6 { get; set; }
        public decimal Period7 { get; set; }
        public decimal Period8 { get; set; }
        public decimal Period9 { get; set; }
        public decimal Period10 { get; set; }
        public decimal Period11 { get; set; }
        public decimal Period12 { get; set; }
        public string LoadSuccess { get; set; }
    }
}
