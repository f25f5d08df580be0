/*
 * Holds one account budget row for import or export: a GL number, a budget name and description,
 * twelve decimal period amounts and a load result text, plus a selection flag whose setter passes
 * its name to BaseEntity's OnPropertyChanged.
 */
namespace Palladium.Entities.ControlPanel
{
    public class AcctMultiBudgetImportExportEntity : BaseEntity
    {
        #region Constructors
        public AcctMultiBudgetImportExportEntity()
        {
        }
        #endregion
        #region Variables
        /// <summary>
        /// Private auto-property used as the backing store for IsSelected; it starts as false.
        /// </summary>
        private bool _isSelected { get; set; }
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                _isSelected = value;
                // The string passed here must stay equal to the property name if the property is
                // renamed.
                OnPropertyChanged("IsSelected");
            }
        }
        #endregion
        public string GLNumber { get; set; }
        public string BudgetName { get; set; }
        public string BudgetDesc { get; set; }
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
