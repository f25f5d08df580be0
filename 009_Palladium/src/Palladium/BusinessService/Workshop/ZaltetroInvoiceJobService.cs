/*
 * Service with no operations of its own: it exposes a settable observable collection of
 * SalesEntity items and passes false to the BaseService constructor.
 */
using System.Data.Entity.Validation;
using Palladium.Model;
using Palladium.Entities;
using System.Collections.ObjectModel;
using System.Data.Entity.SqlServer;
using System.Data.Entity;
using Palladium.Common;

namespace Palladium.BusinessService.Workshop
{
    public class ZaltetroInvoiceJobService : BaseService
    {
        #region "Poperties"

        public ObservableCollection<SalesEntity> ProcessDocDTEntities { get; set; }

        #endregion
        #region "Constructor"
        public ZaltetroInvoiceJobService() : base(false) { }
        #endregion
    }
}
