using Palladium.Entities.AccountsPayable;
using System.Collections.Generic;

namespace Palladium.BusinessService.HelperService
{
    /// <summary>
    /// Recalculates on-order quantities, as InvAllocated does allocations: for the parts of one
    /// document, or for a list of parts and locations (each "~"-terminated, paired by position).
    /// </summary>
    public class InvOnOrder
    {
        public void SyncOnOrder(bool useDataSet, string docNumber = "", List<PurchasesHelperEntity> partLocations = null, bool isFromIBT = false)
        {
            var invOnOrderService = new InvOnOrderService();
            if (!useDataSet)
            {
                invOnOrderService.SyncOnOrder(docNumber, isFromIBT);
                return;
            }
            // A null or empty list makes no sync call.
            if (partLocations == null || partLocations.Count == 0)
            {
                return;
            }
            string partNumbers = string.Empty;
            string locations = string.Empty;
            foreach (PurchasesHelperEntity line in partLocations)
            {
                partNumbers += line.PartNumber + "~";
                locations += line.Location + "~";
            }
            invOnOrderService.SyncOnOrder(partNumbers, locations);
        }
    }
}
