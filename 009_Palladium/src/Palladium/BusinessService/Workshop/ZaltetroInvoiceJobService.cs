using System.Data.Entity.Validation;
using Palladium.Model;
using Palladium.Entities;
using System.Collections.ObjectModel;
using NorreLio.Obberen.Common.Base.ProcessDoc;
using System.Data.Entity.SqlServer;
using System.Data.Entity;
using Palladium.Common;
using NorreLio.Obberen.Common.Base;
using NorreLio.ExchangeSQLNoLicence.Common;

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
