/*
 * Reads, deletes and saves the vendor rows linked to one inventory part. Each call drives the
 * shared _dBContext: set ProcedureName, CreateParameters, add named parameters, execute, then
 * Save, so calls on one instance must not interleave. Saving makes one procedure call per vendor
 * row inside a TransactionScope. A separate helper turns the same rows into table-valued records
 * with a fixed column order.
 */
using Palladium.BusinessService;
using Palladium.Entities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;
using Palladium.Model.DBContext;

namespace Palladium.BusinessService
{
    public class InvVendorPickerService : BaseService
    {
        public InvVendorPickerService() : base(false)
        {
        }

        /// <summary>
        /// Vendor rows are selected by both part number and unit, sent as SQPart and SQUnit.
        /// </summary>
        public IEnumerable<InvVendorPickerEntity> GetInvVendorData(string PartNumber, string Unit)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvVendors";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQPart", PartNumber);
                _dBContext.AddParameters("SQUnit", Unit);
                return _dBContext.ExecWithStoreProcedure<InvVendorPickerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes one vendor row by its lngID, outside any transaction scope, then calls Save.
        /// </summary>
        public string DeleteInvVendorItem(long id)
        {
            try
            {
                _dBContext.ProcedureName = "DeleteInvVendorItem";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("lngID", id);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Writes each vendor row with its own procedure call, sending that row's lngID together
        /// with the shared partNumber argument. Rows are written only when the provider is SQL
        /// Server. With any other provider the scope completes with nothing written, and the method
        /// still returns "Done".
        /// </summary>
        public string SaveInvVendorItem(string partNumber, ObservableCollection<InvVendorPickerEntity> vendorEntities)
        {
            try
            {
                using (var transaction = new TransactionScope())
                {
                    if (_dBContext.ProviderType == DataProvider.SqlServer)
                    {
                        for (int i = 0; i < vendorEntities.Count; i++)
                        {
                            _dBContext.ProcedureName = "SaveInvVendorItemTest";
                            _dBContext.CreateParameters();
                            // Each value is boxed and, if null, replaced by DBNull.Value, so null
                            // text fields reach the procedure as SQL NULL.
                            _dBContext.AddParameters("lngID", (object)vendorEntities[i].lngID ?? DBNull.Value);
                            _dBContext.AddParameters("strPartNumber", partNumber);
                            _dBContext.AddParameters("strVendName", (object)vendorEntities[i].strVendName ?? DBNull.Value);
                            _dBContext.AddParameters("strItemCode", (object)vendorEntities[i].strItemCode ?? DBNull.Value);
                            _dBContext.AddParameters("strItemDesc", (object)vendorEntities[i].strItemDesc ?? DBNull.Value);
                            _dBContext.AddParameters("intWarrantyDays", (object)vendorEntities[i].intWarrantyDays ?? DBNull.Value);
                            _dBContext.AddParameters("decPrice", (object)vendorEntities[i].decPrice ?? DBNull.Value);
                            _dBContext.AddParameters("bitPreferred", (object)vendorEntities[i].Preferred ?? DBNull.Value);
                            _dBContext.AddParameters("decDiscPerc", (object)vendorEntities[i].decDiscPerc ?? DBNull.Value);
                            _dBContext.AddParameters("decLocalPrice", (object)vendorEntities[i].decLocalPrice ?? DBNull.Value);
                            _dBContext.AddParameters("decLandedCostFactor", (object)vendorEntities[i].LandedCostFactor ?? DBNull.Value);
                            _dBContext.AddParameters("strUnit", (object)vendorEntities[i].Unit ?? DBNull.Value);
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            _dBContext.Save();
                        }
                        // Once the loop ends, the last row's parameters are cleared so they do not
                        // stay on the shared context.
                        _dBContext.ClearParameters();
                    }
                    // An exception in any row skips Complete, so the scope also rolls back
                    // enlisted writes from earlier rows.
                    transaction.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds table-valued records for vendor rows. Each record holds the given partNumber
        /// followed by ten vendor fields, in the column order declared here, which must match the
        /// table type it is sent to. One SqlDataRecord is reused and overwritten on every yield, so
        /// each row must be consumed before moving on. ToList snapshots the input first.
        /// </summary>
        private static IEnumerable<Microsoft.SqlServer.Server.SqlDataRecord> CreateSqlDataRecordsVendor(string partNumber, IEnumerable<InvVendorPickerEntity> vendorEntities)
        {
            var lineRow = new Microsoft.SqlServer.Server.SqlDataRecord(
                new Microsoft.SqlServer.Server.SqlMetaData("strPartNumber", System.Data.SqlDbType.NVarChar, 50),
                new Microsoft.SqlServer.Server.SqlMetaData("strVendName", System.Data.SqlDbType.NVarChar, 50),
                new Microsoft.SqlServer.Server.SqlMetaData("lngID", System.Data.SqlDbType.BigInt),
                new Microsoft.SqlServer.Server.SqlMetaData("strItemCode", System.Data.SqlDbType.NVarChar, 50),
                new Microsoft.SqlServer.Server.SqlMetaData("strItemDesc", System.Data.SqlDbType.NVarChar, 50),
                new Microsoft.SqlServer.Server.SqlMetaData("intWarrantyDays", System.Data.SqlDbType.Int),
                new Microsoft.SqlServer.Server.SqlMetaData("decPrice", System.Data.SqlDbType.Money),
                new Microsoft.SqlServer.Server.SqlMetaData("bitPreferred", System.Data.SqlDbType.Bit),
                new Microsoft.SqlServer.Server.SqlMetaData("decDiscPerc", System.Data.SqlDbType.Money),
                new Microsoft.SqlServer.Server.SqlMetaData("declocalPrice", System.Data.SqlDbType.Money),
                new Microsoft.SqlServer.Server.SqlMetaData("decLandedCostFactor", System.Data.SqlDbType.Money));
            foreach (var row in vendorEntities.ToList())
            {
                // Columns are set by index 0 to 10 to match the metadata above, and the money
                // columns take SqlMoney values converted from the decimal fields.
                lineRow.SetSqlString(0, partNumber);
                lineRow.SetSqlString(1, row.strVendName);
                lineRow.SetInt64(2, row.lngID);
                lineRow.SetSqlString(3, row.strItemCode);
                lineRow.SetSqlString(4, row.strItemDesc);
                lineRow.SetInt32(5, row.intWarrantyDays);
                lineRow.SetSqlMoney(6, row.decPrice);
                lineRow.SetBoolean(7, row.Preferred);
                lineRow.SetSqlMoney(8, row.decDiscPerc);
                lineRow.SetSqlMoney(9, row.decLocalPrice);
                lineRow.SetSqlMoney(10, row.LandedCostFactor);
                yield return lineRow;
            }
        }
    }
}
