
namespace Palladium.Entities.Inventory
{
    public class RptCallSheetGridEntity : BaseEntity
    {
        public RptCallSheetGridEntity()
        {
        }

        /// <summary>
        /// Only strCustDesc, strDesc, intDept and strSalesName report changes through BaseEntity's
        /// OnPropertyChanged. strCustName, strCustCategory, strPartNumber, bitESDEanbled and
        /// strESDCountry are plain auto-properties that raise nothing.
        /// </summary>
        private string _strCustDesc;

        public string strCustName { get; set; }
        public string strCustDesc
        {
            get { return _strCustDesc; }
            set
            {
                _strCustDesc = value;
                OnPropertyChanged("strCustDesc");
            }
        }
        public string strCustCategory { get; set; }

        private string _strDesc;
        public string strDesc
        {
            get { return _strDesc; }
            set
            {
                _strDesc = value;
                OnPropertyChanged("strDesc");
            }
        }

        /// <summary>
        /// The backing store is a private auto-property rather than a field; intDept reads and
        /// writes it and then raises the change.
        /// </summary>
        private int _intDept { get; set; }
        public int intDept
        {
            get { return _intDept; }
            set
            {
                _intDept = value;
                OnPropertyChanged("intDept");
            }
        }
        public string strPartNumber { get; set; }
        public bool bitESDEanbled { get; set; }
        public string strESDCountry { get; set; }

        private string _strSalesName;
        public string strSalesName
        {
            get { return _strSalesName; }
            set
            {
                _strSalesName = value;
                OnPropertyChanged("strSalesName");
            }
        }

        public string gridBinding
        {
            get
            {


                // Joins the values with single spaces, using two before the department and adding
                // one at the end; a null string adds nothing. For example, name "C01", description
                // "Shop", category "RET", department 3 and sales name "S1" give "C01 Shop RET  3
                // S1 ". None of the setters names gridBinding.
                return strCustName + " " + strCustDesc + " " + strCustCategory + "  " + intDept.ToString() + " " + strSalesName + " ";
            }
        }
    }
}
