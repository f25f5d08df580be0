/*
 * Forwards an allocation sync to InvAllocatedService, either as tilde-delimited item and warehouse
 * lists taken from a table's first two columns or as a single document number. Each call builds a
 * new service, using the connection string when one is given and the service's default otherwise.
 */
using Palladium.Common.Enums;
using System;
using System.Data;
using System.Data.SqlClient;

namespace Palladium.BusinessService.HelperService
{
    public class InvAllocated
    {
        /// <summary>
        /// Reassigned on every call, so it only ever holds the latest call's service.
        /// </summary>
        private InvAllocatedService _invAllocatedService;

        public void SyncAllocated(bool useDataSet, AllocationSourceEnum allocationSource, string docNumber = "", DataTable dt = null, string connectionString = "", bool IsFromIBT = false)
        {
            try
            {
                if (!string.IsNullOrEmpty(connectionString))
                {
                    _invAllocatedService = new InvAllocatedService(connectionString);
                }
                else
                {
                    _invAllocatedService = new InvAllocatedService();
                }
                if (useDataSet)
                {
                    string itemcode = string.Empty;
                    string warehouse = string.Empty;
                    // A null or empty table sends nothing.
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            // Rows (A, W1) and (B, W2) give "A~B~" and "W1~W2~", keeping entries
                            // position-aligned; a DBNull cell adds an empty entry.
                            itemcode = itemcode + dr[0]?.ToString() + "~";
                            warehouse = warehouse + dr[1]?.ToString() + "~";
                        }
                        _invAllocatedService.SyncAllocated(itemcode, warehouse, Convert.ToInt16(allocationSource));
                    }

                }
                else
                {
                    // Only this path uses docNumber and IsFromIBT; dt is ignored.
                    _invAllocatedService.SyncAllocated(Convert.ToInt16(allocationSource), docNumber, IsFromIBT);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
