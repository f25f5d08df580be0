/*
 * Records a vendor price list for a start-to-finish date range by calling one stored procedure
 * with values from the vendor entity and the given user name, then saving the shared database
 * context.
 */
using System.Linq;
using Palladium.Entities;
using Palladium.Model;

namespace Palladium.BusinessService.Inventory
{
    public class InvVendorPricelistDatesService : BaseService
    {
        public InvVendorPricelistDatesService() : base(false)
        {
        }

        public string InsertInvVendPriceListsByDate(InvVendorEntity invVendorEntity, string UserName)
        {
            _dBContext.ProcedureName = "InsertInvVendPriceListsByDate";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("VendName", invVendorEntity.VendorName);
            _dBContext.AddParameters("PriceBasedID", invVendorEntity.PriceBasedID);
            _dBContext.AddParameters("StartDate", invVendorEntity.StartDate);
            _dBContext.AddParameters("FinishDate", invVendorEntity.FinishDate);
            // Inactive is hard-coded false, so every entry added through this method starts
            // active.
            _dBContext.AddParameters("Inactive", false);
            _dBContext.AddParameters("UserName", UserName);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();
            // The fixed string comes back whenever the call and Save finish without throwing; any
            // failure reaches the caller only as an exception.
            return "Done";
        }
    }
}
