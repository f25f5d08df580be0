using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Palladium.BusinessService.CrystalReports
{
    public partial class dsPurchases
    {
        /// <summary>
        /// The company rows of the print data set (logo and signature images are set on them
        /// before the report is filled).
        /// </summary>
        public IEnumerable<DataRow> tblCompany
        {
            get { return Tables["tblCompany"].Rows.Cast<DataRow>(); }
        }
    }
}
